/*
 * Code-behind for a multi-step land-record correction application form, shared across postbacks
 * mostly through Session. A signed-in user enters applicant details, which btnNext1_Click stores
 * as a draft under a new or existing application id. The user then looks up holders by survey
 * number and sub-survey through the EfPdeWService client, picks a holder and khata, and saves one
 * of three correction kinds (names, area, or free-text details) into draft tables. PDF documents
 * are saved under a district/taluka/village folder tree and found again by file-name pattern.
 * After an SMS OTP and a preview, btnSaveCorrEntry_Click copies the drafts into the submitted
 * tables inside one database transaction and deletes the drafts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net;
using System.IO;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using PdeClassLibrary;
using Npgsql;
using System.Data.Common;
using smssupport;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Xml.XPath;
using System.Security.Cryptography;

namespace CalroMex
{
    public partial class frm_GenApplication : System.Web.UI.Page
    {
        /// <summary>
        /// Schema prefix joined to every table name passed to the clsCommonFunction helpers, for
        /// example "mhror_pde" + ".pde_application_draft".
        /// </summary>
        const string schema = "mhror_pde";
        /// <summary>
        /// Name of the top-level folder under the configured drive; both the upload code
        /// (FilebtnClick, the grid Upload command) and searchFiles build paths from drive + "\" +
        /// this name.
        /// </summary>
        const string uploadsFolder = "PDE UPLOADS";
        /// <summary>
        /// Set by lnkGetOTP_Click just before it is tested; a page instance is created per request,
        /// so it starts as false on every postback.
        /// </summary>
        bool sent = false;
        /// <summary>
        /// SOAP client for the SMS service, used for the OTP message and the submission notice.
        /// </summary>
        SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();
        /// <summary>
        /// Root drive or path of the upload tree, read from appSettings key "drive"; if the key is
        /// absent this is null and the folder paths begin with an empty segment.
        /// </summary>
        string drive = ConfigurationManager.AppSettings["drive"];
        /// <summary>
        /// Data-access helper used for every read (funReturnData), insert and delete; the methods
        /// with a trailing "trn" and a ref cmd argument take part in a caller's transaction.
        /// </summary>
        clsCommonFunction objcon = new clsCommonFunction();
        clsValidInput objvalidip = new clsValidInput();
        smsclass objsms = new smsclass();
        /// <summary>
        /// applicationid is reassigned in almost every handler from Session; fileNo is a
        /// per-request counter that FilebtnClick pre-increments, so the first file saved in a
        /// request gets number 1.
        /// </summary>
        long applicationid; int fileNo;
         /// <summary>
         /// Full paths returned by Directory.GetFiles in searchFiles; the index of each path
         /// matches the index of its bytes in the list built there.
         /// </summary>
         string[] _FileName;
        byte[] file; string filepath;
        DataTable dt = new DataTable();
        DataSet ds = new DataSet();
        string fname = string.Empty;
        string mname = string.Empty;
        string lname = string.Empty;
        string topan_name = string.Empty;
        string f_name = string.Empty;
        string m_name = string.Empty;
        string l_name = string.Empty;
        string topanname = string.Empty;

        /// <summary>
        /// Rebuilt on each request by searchFiles with columns file (bytes), filename (document
        /// label) and filepath; the last built copy is kept in Session["dtFiles"] for the grid
        /// commands.
        /// </summary>
        DataTable dtFiles = new DataTable();
        /// <summary>
        /// Document types for the current mutation type, loaded in bindDocList and trimmed of the
        /// types already uploaded.
        /// </summary>
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();
        /// <summary>
        /// Index of the name-grid row chosen for editing, kept in ViewState so it survives the
        /// postback from gdvAllName_RowEditing to btnSaveName_Click; when nothing is stored
        /// Convert.ToInt32(null) yields 0, so the first row is used.
        /// </summary>
        int row_index { get { return Convert.ToInt32(ViewState["row_index"]); } set { ViewState["row_index"] = value; } }

        /// <summary>
        /// Escapes text for embedding inside a single-quoted SQL literal by doubling each
        /// apostrophe, so "it's" becomes "it''s"; a null input is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// First load of the page: rejects a request with no username in Session, and when
        /// Session["form"] is 1 reloads an existing application (submitted or draft) into the
        /// controls, grids and Session tables used by the later steps.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // All of this runs only on the first GET; on postbacks the controls keep their state
            // through ViewState and the handlers read Session instead.
            if (!IsPostBack)
            {
                // A missing Session username is treated as not logged in and sends the user to the
                // unauthorized-access page.
                if (Session["username"] == null)
                {
                    Response.Redirect(@"~\frm_unAuthorizedAccess.aspx");
                }
                else
                {
                    //------code for editing the application form.------
                    if (Convert.ToInt32(Session["form"]) == 1)
                    {
                        // Session["app_id"] must be set whenever Session["form"] is 1; otherwise
                        // ToString on null throws here.
                        string app_id = Session["app_id"].ToString();

                        DataTable dt_applicant_details = new DataTable();
                        DataTable dt_khedar_details = new DataTable();

                        DataTable dt_allname_details = new DataTable();
                        DataTable dt_area_details = new DataTable();
                        DataTable dt_tapshil_details = new DataTable();
                        string ddlkhata = string.Empty;

                        // For dashboard type "RS", unless the user came back from the document tab
                        // (tab4 equal to 4), data is read from the submitted tables; every other
                        // case reads the *_draft tables with the same column lists.
                        if (Convert.ToString(Session["dashboardtype"]) == "RS" && Convert.ToInt32(Session["tab4"]) != 4)
                        {
                            // The filter is built by concatenating the id text, so app_id is
                            // placed inside quotes as a literal compared with application_id.
                            dt_applicant_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "application_id='" + app_id + "'", "");
                            dt_khedar_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections_nameareacorr", "gen_id,corr_id,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, survey,khata_total_area_h,khata_potkharaba,corr_total_area_h, corr_potkharaba , application_id, ccode", "gen_id='" + app_id + "'", "");
                            dt_allname_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections_namecorr", "gen_id,corr_id, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, corr_khatedar_fname, corr_khatedar_mname, corr_khatedar_lname, corr_khatedar_topanname , application_id, ccode", "gen_id='" + app_id + "'", "");
                            dt_area_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections_totareacorr",
                                    "gen_id,corr_id, corr_name_mr, khata_no,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,tapshil, application_id, ccode", "gen_id='" + app_id + "'", "");
                            // The two computed columns join the four name parts with a space
                            // (name) and with '#' (nameFull); TRIM only removes the outer spaces,
                            // so an empty middle part still leaves a double space inside.
                            dt_tapshil_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections",
                                    "gen_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name,TRIM(CONCAT(khatedar_fname,'#',khatedar_mname,'#',khatedar_lname,'#',khatedar_topanname)) as nameFull, khata_no,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,survey_total_area,survey_area_unit_name,survey_net_culti_area, survey_total_potkharaba, survey_na_area, tapshil, application_id, ccode", "gen_id='" + app_id + "'", "");

                        }
                        else
                        {
                            // Draft branch: the same five queries as above against the *_draft
                            // tables, which are what the save buttons on this page write to.
                            dt_applicant_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob,applicant_email, application_date,mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name,status_code,status_msg,file_path,applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en", "application_id='" + app_id + "'", "");
                            dt_khedar_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections_nameareacorr_draft", "gen_id,corr_id,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, survey,khata_total_area_h,khata_potkharaba,corr_total_area_h, corr_potkharaba , application_id, ccode", "gen_id='" + app_id + "'", "");
                            dt_allname_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections_namecorr_draft", "gen_id,corr_id, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, corr_khatedar_fname, corr_khatedar_mname, corr_khatedar_lname, corr_khatedar_topanname , application_id, ccode", "gen_id='" + app_id + "'", "");
                            dt_area_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections_totareacorr_draft",
                                    "gen_id,corr_id, corr_name_mr, khata_no,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,tapshil, application_id, ccode", "gen_id='" + app_id + "'", "");
                            dt_tapshil_details = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_7corrections_draft",
                                    "gen_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name,TRIM(CONCAT(khatedar_fname,'#',khatedar_mname,'#',khatedar_lname,'#',khatedar_topanname)) as nameFull, khata_no,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,survey_total_area,survey_area_unit_name,survey_net_culti_area, survey_total_potkharaba, survey_na_area, tapshil, application_id, ccode", "gen_id='" + app_id + "'", "");

                        }

                        // Only the first applicant row is used; the Marathi-script name boxes are
                        // filled and then locked, while the English name, mobile and email boxes
                        // stay editable.
                        if (dt_applicant_details != null && dt_applicant_details.Rows.Count > 0)
                        {
                            txtApplicantFName.Text = dt_applicant_details.Rows[0]["applicant_fname"].ToString();
                            txtApplicantMName.Text = dt_applicant_details.Rows[0]["applicant_mname"].ToString();
                            txtApplicantLName.Text = dt_applicant_details.Rows[0]["applicant_lname"].ToString();
                            txtApplicantTopanName.Text = dt_applicant_details.Rows[0]["applicant_topanname"].ToString();
                            txtApplicantFName.Enabled = false;
                            txtApplicantMName.Enabled = false;
                            txtApplicantLName.Enabled = false;
                            txtApplicantTopanName.Enabled = false;
                            txtApplicantFNameEn.Text = dt_applicant_details.Rows[0]["applicant_fname_en"].ToString();
                            txtApplicantMNameEn.Text = dt_applicant_details.Rows[0]["applicant_mname_en"].ToString();
                            txtApplicantLNameEn.Text = dt_applicant_details.Rows[0]["applicant_lname_en"].ToString();
                            txtApplicantTopanNameEn.Text = dt_applicant_details.Rows[0]["applicant_topanname_en"].ToString();
                            txtApplicantMob.Text = dt_applicant_details.Rows[0]["applicant_mob"].ToString();
                            txtApplicantEmail.Text = dt_applicant_details.Rows[0]["applicant_email"].ToString();
                        }

                        // Row 0 of the main correction table restores the survey search box, the
                        // sub-survey and the holder(khata) choice as single prefilled items, and
                        // the whole table is kept as the pin source the save buttons read.
                        if (dt_tapshil_details != null && dt_tapshil_details.Rows.Count > 0)
                        {
                            // An empty pin is shown as "0" in the survey box.
                            if (Convert.ToString(dt_tapshil_details.Rows[0]["pin"]) == "")
                            {
                                txtNavaneshodha.Text = "0";
                            }
                            else
                            {
                                txtNavaneshodha.Text = dt_tapshil_details.Rows[0]["pin"].ToString();
                            }

                            // The sub-survey and holder lists get only this one inserted item;
                            // they are not bound to web-service data until the user searches
                            // again.
                            ddlSubSurvey.Items.Insert(0, dt_tapshil_details.Rows[0]["survey"].ToString());
                            // The holder item uses the "name(khata_no)" format that the save
                            // handlers later split on '(' and ')', so an item rebuilt here parses
                            // the same way as one bound from the service.
                            if (Convert.ToString(dt_tapshil_details.Rows[0]["khata_no"]) != "")
                            {
                                ddlkhata = dt_tapshil_details.Rows[0]["khatedar_fullname"].ToString() + "(" + dt_tapshil_details.Rows[0]["khata_no"].ToString() + ")";
                                ddlKhatedarKhata.Items.Insert(0, ddlkhata.ToString());
                            }
                            else
                            {
                                ddlKhatedarKhata.Items.Insert(0, "");
                            }

                            ddlSubSurvey.Visible = true;
                            ddlKhatedarKhata.Visible = true;
                            // Stores the full main-table rows under the key the save handlers read
                            // pins from; they always use row 0 of it.
                            Session["dtPinsKhatedarNameKhata"] = dt_tapshil_details;
                        }
                        // Area correction exists: copies the four stored area values
                        // (khata_total_area_h, khata_potkharaba, corr_total_area_h,
                        // corr_potkharaba) into the Marathi-captioned columns the area grid is
                        // bound to.
                        if (dt_khedar_details != null && dt_khedar_details.Rows.Count > 0)
                        {
                            dt_khedar_details.Columns.Add("लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र");
                            dt_khedar_details.Columns.Add("पोटखराबा क्षेत्र");
                            dt_khedar_details.Columns.Add("सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र");
                            dt_khedar_details.Columns.Add("सुधारित पोटखराबा क्षेत्र");

                            foreach (DataRow dr in dt_khedar_details.Rows)
                            {
                                dr["लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र"] = dr["khata_total_area_h"].ToString();
                                dr["पोटखराबा क्षेत्र"] = dr["khata_potkharaba"].ToString();
                                dr["सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र"] = dr["corr_total_area_h"].ToString();
                                dr["सुधारित पोटखराबा क्षेत्र"] = dr["corr_potkharaba"].ToString();
                            }

                            // ToTable(true, ...) keeps only the four display columns and drops
                            // duplicate rows, so two identical area rows show as one.
                            gdvKhatedarNameArea.DataSource = dt_khedar_details.DefaultView.ToTable(true, "लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र", "पोटखराबा क्षेत्र", "सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र", "सुधारित पोटखराबा क्षेत्र");
                            gdvKhatedarNameArea.DataBind();
                            panelKhatedarName.Visible = true;
                            panelKhatedarNameArea.Visible = true;
                            gdvKhatedarNameArea.Visible = true;
                            btnSaveKhatedarArea.Visible = true;
                            // The same distinct four-column table is stored for the grid edit,
                            // update, delete and save handlers; its row indexes match the grid
                            // rows only because both come from this same projection.
                            Session["dtSelectedKhataData"] = dt_khedar_details.DefaultView.ToTable(true, "लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र", "पोटखराबा क्षेत्र", "सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र", "सुधारित पोटखराबा क्षेत्र");
                        }

                        // Name correction exists: adds the six display columns and fills the khata
                        // number and original full name from the main table, and the corrected
                        // parts from the corr_khatedar_* columns.
                        if (dt_allname_details != null && dt_allname_details.Rows.Count > 0)
                        {
                            dt_allname_details.Columns.Add("खाता क्रमांक");
                            dt_allname_details.Columns.Add("मुळ संपूर्ण नाव");
                            dt_allname_details.Columns.Add("सुधारित प्रथम नाव");
                            dt_allname_details.Columns.Add("सुधारित वडील/पतीचे नाव");
                            dt_allname_details.Columns.Add("सुधारित आडनाव");
                            dt_allname_details.Columns.Add("सुधारित टोपण नाव");
                            // Row i of the name table is paired with row i of the main table, so
                            // the two queries must return matching rows in the same order and the
                            // main table must have at least as many rows.
                            int i = 0;
                            foreach (DataRow dr in dt_allname_details.Rows)
                            {
                                // dt_tapshil_details is read without a null or count check here,
                                // so this loop relies on the main table having been loaded above.
                                dr["खाता क्रमांक"] = dt_tapshil_details.Rows[i]["khata_no"].ToString();
                                dr["मुळ संपूर्ण नाव"] = dt_tapshil_details.Rows[i]["khatedar_fullname"].ToString();
                                dr["सुधारित प्रथम नाव"] = dr["corr_khatedar_fname"].ToString();
                                dr["सुधारित वडील/पतीचे नाव"] = dr["corr_khatedar_mname"].ToString();
                                dr["सुधारित आडनाव"] = dr["corr_khatedar_lname"].ToString();
                                dr["सुधारित टोपण नाव"] = dr["corr_khatedar_topanname"].ToString();
                                i++;
                            }

                            // Distinct projection over the six display columns, bound to the name
                            // grid and stored as the grid's working table.
                            gdvAllName.DataSource = dt_allname_details.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
                            gdvAllName.DataBind();
                            panelName.Visible = true;
                            panelAllName.Visible = true;
                            gdvAllName.Visible = true;
                            btnSaveAllName.Visible = true;
                            Session["dtSelectedAllNameData"] = dt_allname_details.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
                        }
                        // Other-details correction exists: shows the free-text section and
                        // restores its text from row 0.
                        if (dt_area_details != null && dt_area_details.Rows.Count > 0)
                        {
                            // enableTapshilDiv is a client function registered to run after the
                            // page loads; it is expected in the page's script.
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "javascript", "enableTapshilDiv();", true);
                            UpdatePanel6.Visible = true;
                            btnSaveEtar.Visible = true;
                            txtDurustiTapshil.Text = dt_area_details.Rows[0]["tapshil"].ToString();
                        }


                        //Upload Docs Code

                        dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
                        // searchFiles already bound the grid and stored the table; this repeats
                        // the bind only when at least one file was found.
                        if (dtFiles != null && dtFiles.Rows.Count > 0)
                        {
                            gdvEditFiles.DataSource = dtFiles;
                            gdvEditFiles.DataBind();
                        }
                        // Stored even when empty so bindDocList, called next, reads the current
                        // upload list from Session.
                        Session["dtFiles"] = dtFiles;

                        // Must come after Session["dtFiles"] is set, because bindDocList removes
                        // from the document list every type whose label matches an uploaded file.
                        bindDocList();

                        // In edit mode the existing-files panel replaces the fresh upload panel.
                        PanelUploadDocs.Visible = false;
                        EditPanel.Visible = true;
                        // btnNextClick1 is a client-side step function; registering it here moves
                        // the client wizard forward as the page renders.
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);

                        // After a file delete the row command sets tab4 to 4 and reloads the page,
                        // so the client wizard is sent to the document step again.
                        if (Convert.ToInt32(Session["tab4"]) == 4)
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
                        }
                    }

                    //--------Code edit end here----------
                    DataTable dtCorrType = new DataTable();
                    // Loads correction types 2, 3 and 4 for both new and edited forms; these ids
                    // match the corr_id values the three save handlers write (2 other details, 3
                    // names, 4 area).
                    dtCorrType = objcon.funReturnData("pdedb_lr", schema + ".m_7corrections", "corr_id,corr_name_mr", "corr_id in (2,3,4)", "m_7corrections");
                    Session["dtCorrType"] = dtCorrType;
                    lblDistrict.Text = Convert.ToString(Session["d_name"]);
                    lblTaluka.Text = Convert.ToString(Session["t_name"]);
                    lblVillage.Text = Convert.ToString(Session["v_name"]);
                    // Session["pageVal"] is set to 1 on every first load of this page.
                    Session["pageVal"] = 1;
                }
            }
        }

        /// <summary>
        /// Remembers the chosen document type in Session: the id and the displayed text.
        /// </summary>
        protected void DdlFileSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TryParse leaves id at 0 when the value is not a number, which is the case for the
            // inserted placeholder item whose value equals its text.
            int id; int.TryParse(DdlFileSelect.SelectedValue, out id);
            Session["ddlvalue"] = id;
            string name = Convert.ToString(DdlFileSelect.SelectedItem);
            Session["ddlitem"] = name;
        }

        //-----------------Upload Docs Code Start Here-----------------

        //method for searching uploaded files by tokenid.
        protected DataSet searchFiles(string tokenID)
        {
            // Finds every uploaded PDF for an application id, reads each file fully into memory,
            // and returns them as one table of bytes, document label and full path; it also binds
            // gdvEditFiles and stores the table in Session["dtFiles"].
            DataSet ds = new DataSet();
            // Saved files are named "<id>#<number>#<label>#<name>.pdf", so this pattern selects
            // files of exactly one id; for id 123 it matches "123#1#..." but not "1234#1#...",
            // because '#' must follow the id.
            string pattern = tokenID + "#*.pdf";      // * means all files

            {
                // The search root is the whole upload tree; with SearchOption.AllDirectories every
                // district, taluka, village and application folder beneath it is searched.
                string basepath = drive + "\\" + uploadsFolder + "\\";

                // Directory.GetFiles throws DirectoryNotFoundException if the root folder does not
                // exist; there is no catch in this method, so the caller gets the exception.
                _FileName = Directory.GetFiles(basepath, pattern, SearchOption.AllDirectories);
                byte[] Fileimage = null;
                List<byte[]> RenewMemberFilesBytes = new List<byte[]>();
                // Each file is opened read-only and read whole; the length is taken from FileInfo
                // and narrowed to Int32, which bounds the file size this loop can read.
                foreach (string FileNames in _FileName)
                {
                    FileStream fs = new FileStream(FileNames, FileMode.Open, FileAccess.Read);
                    BinaryReader br = new BinaryReader(fs);
                    Int64 bytes = new FileInfo(FileNames).Length;
                    Fileimage = br.ReadBytes((Int32)bytes);
                    fs.Close();
                    fs.Dispose();
                    br.Close();
                    RenewMemberFilesBytes.Add(Fileimage);
                }

                // Columns are added to the field dtFiles, which is new per request; calling this
                // method twice in the same request would add the same column names again.
                dtFiles.Columns.Add("file");
                dtFiles.Columns.Add("filename");
                dtFiles.Columns.Add("filepath");

                dtFiles.Columns["file"].DataType = typeof(System.Byte[]);
                dtFiles.Columns["filename"].DataType = typeof(System.String);
                dtFiles.Columns["filepath"].DataType = typeof(System.String);

                // Bytes and paths line up by index because RenewMemberFilesBytes was filled in the
                // same order as _FileName.
                for (int i = 0; i < RenewMemberFilesBytes.Count; i++)
                {
                    DataRow row = dtFiles.NewRow();
                    row["file"] = RenewMemberFilesBytes[i];
                    // Splitting the full path on '#' gives [0] = folders plus the id, [1] = file
                    // number, [2] = document label; for "...\123_X\123#1#DocA#scan.pdf" this
                    // yields "DocA". A '#' anywhere in the folder names would shift these indexes.
                    row["filename"] = _FileName[i].Split('#')[2]; // file name
                    row["filepath"] = _FileName[i];
                    dtFiles.Rows.Add(row);
                }
                gdvEditFiles.DataSource = dtFiles;
                gdvEditFiles.DataBind();
                Session["dtFiles"] = dtFiles;
                // The same DataTable instance is both stored in Session and returned inside the
                // DataSet, so later changes through either reference show in both.
                ds.Tables.Add(dtFiles);
            }
            return ds;
        }

        protected void rowIndex(int rw_index)
        {
        }

        /// <summary>
        /// Fills DdlFileSelect with the document types for Session["muttype"] that have no uploaded
        /// file yet, and stores the list shown in Session["dt_docbind"].
        /// </summary>
        protected void bindDocList()
        {
            // Session["muttype"] is concatenated into a quoted filter; if it is missing,
            // Convert.ToString gives an empty string and the filter becomes mut_type=''.
            dt_doclist = objcon.funReturnData("pdedb_lr", schema + ".m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + Convert.ToString(Session["muttype"]) + "'", "");
            // dt_docbind is a fresh per-request field, so its two columns are added once per
            // request.
            if (dt_docbind.Columns.Count <= 0)
            {
                dt_docbind.Columns.Add("doc_id");
                dt_docbind.Columns.Add("doc_name_mr");
            }


            // Reads the upload list that searchFiles or Page_Load stored; a null value falls to
            // the else branch and shows every document type.
            dtFiles = (DataTable)Session["dtFiles"];
            // For each uploaded file, rows whose doc_name_mr equals the file's label (segment [2]
            // of its name) are removed, so the list then offers only document types not yet
            // uploaded.
            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                for (int i = 0; i < dtFiles.Rows.Count; i++)
                {
                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {
                        // Select returns an array copy of the matches, which is why removing rows
                        // from the table inside this loop does not disturb the enumeration.
                        foreach (DataRow row in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[i]["filename"] + "'"))
                        {
                            dt_doclist.Rows.Remove(row);
                        }
                    }

                    // The bind is repeated on every file iteration; only the final pass matters,
                    // and it shows the list after all removals.
                    DdlFileSelect.DataSource = dt_doclist;
                    Session["dt_docbind"] = dt_doclist;
                    DdlFileSelect.Items.Clear();
                    DdlFileSelect.DataTextField = "doc_name_mr";
                    DdlFileSelect.DataValueField = "doc_id";
                    DdlFileSelect.DataBind();
                    // Placeholder inserted at index 0 after binding; its value equals its text,
                    // which DdlFileSelect_SelectedIndexChanged reads as id 0.
                    DdlFileSelect.Items.Insert(0, "---निवडा---");
                }
            }
            else
            {
                // No uploads yet: the full document-type list is shown.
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
        /// Handles the three buttons of the existing-files grid: Select streams the stored PDF to
        /// the browser, Delete removes the file from disk and reloads the page, Upload replaces a
        /// file with a newly posted PDF.
        /// </summary>
        protected void gdvEditFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument carries the grid row index, which indexes the Session copy of the
            // file table; the two agree only while Session["dtFiles"] is the table the grid was
            // last bound to.
            if (e.CommandName == "Select")
            {
                // This local shadows the ViewState-backed row_index property for the rest of this
                // branch.
                int row_index = Convert.ToInt32(e.CommandArgument);
                DataTable dt_grid = (DataTable)Session["dtFiles"];
                // Bytes are taken from the table held in Session, not re-read from disk.
                this.file = (byte[])dt_grid.Rows[row_index]["file"];

                string stringFileContenttype = "application/pdf";
                string stringFilename = "Application_" + Convert.ToString(dt_grid.Rows[row_index]["filename"]) + ".pdf";

                // The buffered response is cleared of page output and headers so that only the PDF
                // bytes are sent.
                Response.Buffer = true;
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = stringFileContenttype;
                // "inline" asks the browser to display the PDF rather than save it; the name
                // becomes "Application_<label>.pdf".
                Response.AddHeader("content-disposition", "inline; filename=" + stringFilename);
                Response.BinaryWrite(this.file);
                Response.Flush();
                Response.End();
            }

            // Delete: sets tab4 to 4 so the reloaded page returns to the document step, then
            // deletes the file on disk at the stored path.
            if (e.CommandName == "Delete")
            {
                int row_index = Convert.ToInt32(e.CommandArgument);
                string delfile = string.Empty;
                DataTable dt_grid = (DataTable)Session["dtFiles"];
                Session["tab4"] = 4;
                // The path comes from the Session table built by searchFiles, so it is the full
                // path of the file found on disk.
                filepath = Convert.ToString(dt_grid.Rows[row_index]["filepath"]);
                // File.Delete does not throw when the file is already gone, but does throw if the
                // directory is missing or the file is locked.
                File.Delete(filepath);
                Response.Redirect(Request.Url.AbsoluteUri);
                if (dt_grid != null && dt_grid.Rows.Count > 0)
                {
                    gdvEditFiles.DataSource = dt_grid;
                    gdvEditFiles.DataBind();
                }
                Session["dtFiles"] = dtFiles;

                bindDocList();

                PanelUploadDocs.Visible = false;
                EditPanel.Visible = true;
                if (delfile == string.Empty)
                {
                    delfile = filepath;
                }
                else
                {
                    delfile = delfile + "#" + filepath;
                }
                Session["delfullpath"] = delfile;
                ClientScript.RegisterClientScriptBlock(this.GetType(), "NextStep", "btnNextClick1();", true);
            }

            // Upload: replaces the file at this grid row with the PDF posted through the
            // FileUpload control inside that row, but only when editing an application
            // (Session["form"] equal to 1) and the application folder already exists.
            if (e.CommandName == "Upload")
            {
                var CurrentButton = e.CommandSource as Button;
                Response.Write(CurrentButton.Parent.Parent.GetType().ToString());
                int row_index = Convert.ToInt32(e.CommandArgument);
                DataTable dt_grid = (DataTable)Session["dtFiles"];
                // The old file's path is kept so it can be deleted just before the new file is
                // written.
                filepath = Convert.ToString(dt_grid.Rows[row_index]["filepath"]);

                //Update current file

                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    // The FileUpload control is found by ID in the same grid row as the clicked
                    // button.
                    FileUpload GridviewFileUpload = gdvEditFiles.Rows[row_index].FindControl("GridviewFileUpload") as FileUpload;
                    applicationid = Convert.ToInt64(Session["app_id"]);

                    if (GridviewFileUpload.HasFile)
                    {
                        // Same folder layout as FilebtnClick: drive\PDE
                        // UPLOADS\district\taluka\village\<id>_<mutation name>, built from Session
                        // names.
                        string folder = drive + "\\" + uploadsFolder + "\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);
                        // An existing folder is required; unlike FilebtnClick this path does not
                        // create it, so nothing is saved when it is missing.
                        if (System.IO.Directory.Exists(folder))
                        {
                            // Path.GetFileName strips any client-side directory that some browsers
                            // send with the posted name.
                            string filename = Path.GetFileName(GridviewFileUpload.PostedFile.FileName);
                            string fileNameWitoutEx = Path.GetFileNameWithoutExtension(filename);
                            string fileExt = Path.GetExtension(filename).ToLower();

                            // Only the extension is compared (lower-cased, so ".PDF" passes); the
                            // content is not inspected.
                            if (fileExt == ".pdf")
                            {
                                // The old file is deleted before the new one is saved, so a
                                // failure in SaveAs leaves neither.
                                File.Delete(filepath);
                                // The new name keeps the document label in segment [2], which
                                // searchFiles and bindDocList read; segment [1] holds the new
                                // file's base name instead of a number, e.g.
                                // "123#scan#DocA#scan.pdf".
                                GridviewFileUpload.SaveAs(folder + @"\" + applicationid + "#" + fileNameWitoutEx + "#" + Convert.ToString(dt_grid.Rows[row_index]["filename"]) + "#" + fileNameWitoutEx + fileExt);
                            }
                            else
                            {
                                // Message shown through the client-side ShowSuccessMesage function
                                // for a non-PDF choice.
                                string msgshow = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the file-bytes column (cell 4) and the path column (cell 2) for every row type,
        /// header included, so headers and data stay aligned.
        /// </summary>
        protected void gdvEditFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[4].Visible = false; //hide file bytes
            e.Row.Cells[2].Visible = false; //hide file path
        }

        /// <summary>
        /// Re-reads the uploaded files from disk, rebinds the existing-files grid and the document
        /// list, switches to the edit panel and enables the accept and reject check boxes.
        /// </summary>
        protected void BtnUploadEdit_Click(object sender, EventArgs e)
        {
            // searchFiles already binds the grid and stores the table in Session; the lines below
            // repeat that when rows exist.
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
        }

        //-----------------Upload Docs code end here------------------

        protected void btnNext1_Click(object sender, EventArgs e)
        {
            // Saves the applicant step as a draft: chooses the application id (the existing one
            // when editing, a new one from funReturnApplnId otherwise), deletes any draft rows for
            // that id and inserts one fresh draft application row, all in one transaction.
            string connstr;
            try
            {
                // Uses the connection string named "Linkage Connection String1" with the Npgsql
                // PostgreSQL provider; a missing entry throws here and is reported by the outer
                // catch.
                connstr = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                // The using blocks dispose the transaction, command and connection even when an
                // exception leaves the method.
                using (DbConnection dbcon = new NpgsqlConnection(connstr))
                {
                    dbcon.Open();

                    DbCommand cmd;
                    // The transaction using and the command using are stacked, so both are
                    // disposed when the inner block ends; disposing an uncommitted transaction
                    // rolls it back.
                    using (var dbTransaction = dbcon.BeginTransaction())

                    using (cmd = dbcon.CreateCommand())
                    {
                        // Each funDeleteRecordtrn and funInserSingleValue call below receives this
                        // command by ref, which ties their statements to this transaction.
                        cmd.Transaction = dbTransaction;
                        cmd.CommandType = CommandType.Text;
                        try
                        {
                            // Edit mode reuses the id from Session["app_id"]; a new form gets a
                            // fresh id, which is kept in Session["applicationid"] for every later
                            // step.
                            if (Convert.ToInt32(Session["form"]) == 1)
                            {
                                applicationid = Convert.ToInt64(Session["app_id"]);
                            }
                            else
                            {
                                // On a repeated click of this button in new-form mode a further id
                                // is generated and replaces the one in Session.
                                applicationid = objcon.funReturnApplnId();
                                Session["applicationid"] = applicationid;
                            }


                            // Deleting first makes the step repeatable: saving again replaces the
                            // draft rows for this id instead of duplicating them, and the
                            // correction draft rows are cleared as well.
                            objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id=" + applicationid, ref cmd);
                            objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application_draft", "application_id= " + applicationid, ref cmd);
                            objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application_status_draft", "application_id= " + applicationid, ref cmd);

                            // Typed text goes through SqlText; the Session values (username,
                            // muttype, district, taluka and village codes and names) are
                            // concatenated as they are. The date is written as text in
                            // month/day/year form, e.g. "03/07/2024" for 7 March.
                            objcon.funInserSingleValue("pdedb_lr", schema + ".pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name", " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "'", ref cmd);


                            // Commit comes before any client script is registered, so the success
                            // popup only follows a committed save.
                            dbTransaction.Commit();

                            // The bilingual message includes the id; it is embedded in a
                            // single-quoted JavaScript string in the next call.
                            string msg = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft.अर्ज क्रमांक/Application Id is " + applicationid;
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);

                            // setApplnID passes the id to the client script along with the step
                            // change.
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick();setApplnID(" + applicationid + ");", true);
                        }
                        catch (Exception ex)
                        {
                            // Any error in the deletes or the insert rolls back all three deletes
                            // and the insert together.
                            dbTransaction.Rollback();
                            // Double and single quotes in the exception text are replaced with
                            // spaces because the message is placed inside a single-quoted
                            // JavaScript string literal.
                            string errMsg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                            ScriptManager.RegisterStartupScript((sender as Control), this.GetType(), "Popup", "ShowErrorMesage('" + errMsg + "');setTab('tab1','tab2');", true);
                        }
                    }
                    // Explicit close before the using block disposes the connection.
                    dbcon.Close();
                }
            }
            catch (Exception ex)
            {
                // Report error 
                string errMsg = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                // The outer catch covers failures before the transaction exists, such as the
                // connection string lookup or Open.
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + errMsg + "');", true);
            }
        }

        /// <summary>
        /// Looks up the holders recorded for the survey number typed in txtNavaneshodha through the
        /// web service, keeps the result in Session, and fills the sub-survey list from the
        /// distinct pincase values.
        /// </summary>
        protected void BtnSearchKhatedar_Click(object sender, EventArgs e)
        {

            // The search text is passed as typed after trimming; district, taluka and village
            // codes come from Session.
            string SurveyNo = txtNavaneshodha.Text.Trim();
            DataSet dsnames = new DataSet();
            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);

            try
            {
                // A new service client is created per call; the "B" and empty trailing arguments
                // are passed unchanged to GetSatBaraNameCorrBySurveyNo.
                EfPdeWService.IxdaVoPdeClient objeTapalServiceCall = new EfPdeWService.IxdaVoPdeClient();
                // The service reports its own failures through a service_isdone column in the
                // first row rather than by throwing.
                dsnames = objeTapalServiceCall.GetSatBaraNameCorrBySurveyNo(d_code, t_code, v_code, SurveyNo, "B", "", "", "", "");
                // Tables[0] is indexed after only a null check on the DataSet, so a result with no
                // tables throws and lands in the catch below.
                if (dsnames != null && dsnames.Tables[0].Rows.Count > 0)
                {
                    // "False" means the service call did not complete; the user is asked to retry
                    // and no list is changed.
                    if (dsnames.Tables[0].Rows[0]["service_isdone"].ToString() == "False")
                    {
                        string msgshow = "कृपया पुन्हा प्रयत्न करा/Please try again";
                        ScriptManager.RegisterStartupScript((sender as Control), this.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);
                    }
                    else
                    {

                        // Distinct holder names with their four parts, kept in Session["sepname"].
                        DataTable Sepnames = dsnames.Tables[0].DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name");
                        Session["sepname"] = Sepnames;

                        // Expression column joining the parts with '#', e.g. fname "A", mname "B",
                        // lname "C", topan_name "" gives "A#B#C#"; it is added after the table is
                        // stored, and Session holds the same object, so the stored table has it
                        // too.
                        Sepnames.Columns.Add(new DataColumn("fullname", System.Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));

                        // The latest search result alone is kept in Session["dsnames"]; the merged
                        // history of all searches is kept separately below.
                        Session["dsnames"] = dsnames;

                        // Session["dsnamesAll"] accumulates the results of every search in this
                        // session through DataSet.Merge, so a second search adds its rows to the
                        // first.
                        DataSet dsnamesAll = new DataSet();
                        if (Session["dsnamesAll"] != null)
                        {
                            dsnamesAll = (DataSet)Session["dsnamesAll"];
                        }
                        // dsnamesAll is never null at this point (it starts as a new DataSet), so
                        // Merge is the branch taken.
                        if (dsnamesAll != null && dsnames != null)
                        {
                            dsnamesAll.Merge(dsnames);
                        }
                        else
                        {
                            dsnamesAll = dsnames;
                        }
                        Session["dsnamesAll"] = dsnamesAll;

                        // Distinct pincase values become the sub-survey choices; pincase is the
                        // '/'-separated pin string that ddlSubSurvey_SelectedIndexChanged later
                        // splits.
                        DataTable dtSubSurvey = dsnames.Tables[0].DefaultView.ToTable(true, "pincase");
                        Session["dtSubSurvey"] = dtSubSurvey;
                        // "subSurvey" is an expression copy of pincase used for both the text and
                        // the value of each list item.
                        dtSubSurvey.Columns.Add(new DataColumn("subSurvey", System.Type.GetType("System.String"), "pincase"));
                        if (dtSubSurvey.Rows.Count > 0)
                        {
                            ddlSubSurvey.DataSource = dtSubSurvey;
                            ddlSubSurvey.DataTextField = "subSurvey";
                            ddlSubSurvey.DataValueField = "subSurvey";
                            ddlSubSurvey.DataBind();
                            // The placeholder is inserted after binding so it sits at index 0.
                            ddlSubSurvey.Items.Insert(0, "---निवडा---");
                        }
                        lblSubSurvey.Visible = true;
                        ddlSubSurvey.Visible = true;
                        ddlSubSurvey.Enabled = true;
                    }
                }
                else
                {
                    // No rows for this survey number: the list is emptied and the user is told the
                    // number is not available.
                    ddlSubSurvey.Items.Clear();
                    string msgshow = "सदर सर्वे क्रमांक उपलब्ध नाही";
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);

                }

            }
            catch (Exception ex)
            {
                string msg = "Please try again,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterClientScriptBlock((sender as Control), this.GetType(), "alert", "ShowErrorMesage('" + msg + "');", true);
            }
        }


        /// <summary>
        /// Splits the chosen sub-survey into up to nine pin parts, asks the web service for the
        /// holders and khatas of that sub-survey, fills ddlKhatedarKhata with "name(khata_no)"
        /// items, and shows the other-details section when RadioButton3 is checked.
        /// </summary>
        protected void ddlSubSurvey_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            string pinsStr = string.Empty;
            string p = string.Empty;
            string p1 = string.Empty;
            string p2 = string.Empty;
            string p3 = string.Empty;
            string p4 = string.Empty;
            string p5 = string.Empty;
            string p6 = string.Empty;
            string p7 = string.Empty;
            string p8 = string.Empty;
            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);
            try
            {
                EfPdeWService.IxdaVoPdeClient objeTapalServiceCall = new EfPdeWService.IxdaVoPdeClient();
                // SelectedItem.Text is the pincase string; the placeholder item has no '/' and is
                // sent as p with the other parts empty.
                pinsStr = ddlSubSurvey.SelectedItem.Text.ToString();
                // The number of '/'-separated parts decides how many of p..p8 are filled, the rest
                // staying empty; "12/3/A" gives p="12", p1="3", p2="A". The chain handles 2 to 9
                // parts.
                if (pinsStr.Trim().Split('/').Length == 9)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                    p2 = pinsStr.Trim().Split('/')[2];
                    p3 = pinsStr.Trim().Split('/')[3];
                    p4 = pinsStr.Trim().Split('/')[4];
                    p5 = pinsStr.Trim().Split('/')[5];
                    p6 = pinsStr.Trim().Split('/')[6];
                    p7 = pinsStr.Trim().Split('/')[7];
                    p8 = pinsStr.Trim().Split('/')[8];
                }
                else if (pinsStr.Trim().Split('/').Length == 8)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                    p2 = pinsStr.Trim().Split('/')[2];
                    p3 = pinsStr.Trim().Split('/')[3];
                    p4 = pinsStr.Trim().Split('/')[4];
                    p5 = pinsStr.Trim().Split('/')[5];
                    p6 = pinsStr.Trim().Split('/')[6];
                    p7 = pinsStr.Trim().Split('/')[7];
                }
                else if (pinsStr.Trim().Split('/').Length == 7)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                    p2 = pinsStr.Trim().Split('/')[2];
                    p3 = pinsStr.Trim().Split('/')[3];
                    p4 = pinsStr.Trim().Split('/')[4];
                    p5 = pinsStr.Trim().Split('/')[5];
                    p6 = pinsStr.Trim().Split('/')[6];
                }
                else if (pinsStr.Trim().Split('/').Length == 6)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                    p2 = pinsStr.Trim().Split('/')[2];
                    p3 = pinsStr.Trim().Split('/')[3];
                    p4 = pinsStr.Trim().Split('/')[4];
                    p5 = pinsStr.Trim().Split('/')[5];
                }
                else if (pinsStr.Trim().Split('/').Length == 5)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                    p2 = pinsStr.Trim().Split('/')[2];
                    p3 = pinsStr.Trim().Split('/')[3];
                    p4 = pinsStr.Trim().Split('/')[4];
                }
                else if (pinsStr.Trim().Split('/').Length == 4)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                    p2 = pinsStr.Trim().Split('/')[2];
                    p3 = pinsStr.Trim().Split('/')[3];
                }
                else if (pinsStr.Trim().Split('/').Length == 3)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                    p2 = pinsStr.Trim().Split('/')[2];
                }
                else if (pinsStr.Trim().Split('/').Length == 2)
                {
                    p = pinsStr.Trim().Split('/')[0];
                    p1 = pinsStr.Trim().Split('/')[1];
                }
                else
                {
                    // One part, or more than nine parts, lands here and only p is set.
                    p = pinsStr.Trim().Split('/')[0];
                }

                // All nine pin parts are always sent, with empty strings for the missing ones.
                ds = objeTapalServiceCall.GetSatBaraCorrBySubSurveyNo(d_code, t_code, v_code, p, p1, p2, p3, p4, p5, p6, p7, p8, "B", "", "", "", "");

                // Tables[0] is read after only a null check on the DataSet, so a result without
                // tables throws into the catch.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["service_isdone"].ToString() == "False")
                    {
                        string msgshow = "कृपया पुन्हा प्रयत्न करा/Please try again";
                        ScriptManager.RegisterStartupScript((sender as Control), this.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);
                    }
                    else
                    {
                        // The service result table itself is extended with a display column and
                        // stored in Session["dtKhatedarKhata"] for the holder handler.
                        DataTable dt = ds.Tables[0];
                        DataColumnCollection columns = dt.Columns;
                        // Adds Name_khata only when the service did not already return it, so
                        // adding it again cannot fail.
                        if (columns.Contains("Name_khata"))
                        {
                        }
                        else
                        {
                            dt.Columns.Add("Name_khata");
                        }
                        Session["dtKhatedarKhata"] = dt;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Display text "name(khata_no)", e.g. name "X Y Z" and khata_no 45
                                // give "X Y Z(45)"; the save handlers recover 45 by splitting on
                                // '(' and ')'.
                                dr["Name_khata"] = Convert.ToString(dr["name"]) + "(" + Convert.ToString(dr["khata_no"] + ")");
                            }
                            // The list is bound once before the text and value fields are set and
                            // then bound again; the second bind, with Name_khata as both text and
                            // value, produces the items shown.
                            ddlKhatedarKhata.DataSource = dt;
                            ddlKhatedarKhata.DataBind();

                            ddlKhatedarKhata.DataTextField = "Name_khata";
                            ddlKhatedarKhata.DataValueField = "Name_khata";
                            ddlKhatedarKhata.DataBind();

                            // Placeholder inserted with value "0" after binding.
                            ddlKhatedarKhata.Items.Insert(0, new ListItem("---निवडा---", "0"));
                        }
                        lblKhatedarKhata.Visible = true;
                        ddlKhatedarKhata.Visible = true;
                        ddlKhatedarKhata.Enabled = true;
                    }
                }
                else
                {
                    ddlKhatedarKhata.Items.Clear();
                    string msgshow = "सदर नावाचा खातेदार उपलब्ध नाही";
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);
                }
            }
            catch (Exception ex)
            {
                string msg = "Please try again,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterClientScriptBlock((sender as Control), this.GetType(), "alert", "ShowErrorMesage('" + msg + "');", true);
            }

            // Runs after the service call whether or not it succeeded: with the other-details
            // option (RadioButton3) the name and area panels are hidden and the free-text section
            // is shown.
            if (Convert.ToBoolean(RadioButton3.Checked) == true)
            {
                panelKhatedarName.Visible = false;
                panelKhatedarNameArea.Visible = false;
                gdvKhatedarNameArea.Visible = false;
                btnSaveKhatedarArea.Visible = false;

                panelName.Visible = false;
                panelAllName.Visible = false;
                gdvAllName.Visible = false;
                btnSaveAllName.Visible = false;

                ScriptManager.RegisterStartupScript(this, this.GetType(), "javascript", "enableTapshilDiv();", true);
                UpdatePanel6.Visible = true;
                btnSaveEtar.Visible = true;
            }
        }

        /// <summary>
        /// Handles the holder/khata choice: collects the pin parts of all rows of the last
        /// sub-survey result, asks the service for the khata's area rows, sums the areas, and,
        /// depending on the correction option, shows the name grid, the area grid or the free-text
        /// section.
        /// </summary>
        protected void ddlKhatedarKhata_SelectedIndexChanged(object sender, EventArgs e)
        {
            string khataO = string.Empty;
            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);
            // The selected text must contain "(khata)"; the placeholder has no '(' so
            // Split('(')[1] throws IndexOutOfRangeException, which this handler does not catch.
            string ddlkhatavl = ddlKhatedarKhata.SelectedItem.Text.ToString().Trim();
            // "X Y Z(45)" splits on '(' to "45)", and the next line's split on ')' leaves "45".
            khataO = ddlkhatavl.Split('(')[1];
            khataO = khataO.ToString().Trim().Split(')')[0];

            EfPdeWService.IxdaVoPdeClient objeTapalServiceCall;
            objeTapalServiceCall = new EfPdeWService.IxdaVoPdeClient();

            // Table stored by ddlSubSurvey_SelectedIndexChanged; if no sub-survey search happened
            // in this session the cast gives null and Rows throws.
            DataTable dt_khatedarSets = (DataTable)Session["dtKhatedarKhata"];
            DataTable dtPins = new DataTable();
            // Copies only the nine pin columns from every row; later code always reads row 0, so
            // all rows of one sub-survey are assumed to carry the same pins.
            if (dt_khatedarSets.Rows.Count > 0)
            {
                dtPins.Columns.Add("pin");
                dtPins.Columns.Add("pin1");
                dtPins.Columns.Add("pin2");
                dtPins.Columns.Add("pin3");
                dtPins.Columns.Add("pin4");
                dtPins.Columns.Add("pin5");
                dtPins.Columns.Add("pin6");
                dtPins.Columns.Add("pin7");
                dtPins.Columns.Add("pin8");
                foreach (DataRow drKhatedarSets in dt_khatedarSets.Rows)
                {
                    DataRow dr = dtPins.NewRow();
                    dr["pin"] = drKhatedarSets["pin"].ToString();
                    dr["pin1"] = drKhatedarSets["pin1"].ToString();
                    dr["pin2"] = drKhatedarSets["pin2"].ToString();
                    dr["pin3"] = drKhatedarSets["pin3"].ToString();
                    dr["pin4"] = drKhatedarSets["pin4"].ToString();
                    dr["pin5"] = drKhatedarSets["pin5"].ToString();
                    dr["pin6"] = drKhatedarSets["pin6"].ToString();
                    dr["pin7"] = drKhatedarSets["pin7"].ToString();
                    dr["pin8"] = drKhatedarSets["pin8"].ToString();
                    dtPins.Rows.Add(dr);
                }

                if (dtPins != null && dtPins.Rows.Count > 0)
                {
                    // Replaces the pin table that Page_Load may have stored for an edited
                    // application, so the save handlers use the pins of this new selection.
                    Session["dtPinsKhatedarNameKhata"] = dtPins;
                }
            }

            // The khata number must parse as an Int32 (Convert.ToInt32("45") = 45); pins come from
            // row 0, and an empty dtPins (no rows above) makes dtPins.Rows[0] throw.
            DataSet dtKhataSurvey = objeTapalServiceCall.GetSueveyKhataArea(d_code, t_code, v_code, Convert.ToInt32(khataO), dtPins.Rows[0]["pin"].ToString().Trim(), dtPins.Rows[0]["pin1"].ToString().Trim(), dtPins.Rows[0]["pin2"].ToString().Trim(), dtPins.Rows[0]["pin3"].ToString().Trim(), dtPins.Rows[0]["pin4"].ToString().Trim(), dtPins.Rows[0]["pin5"].ToString().Trim(), dtPins.Rows[0]["pin6"].ToString().Trim(), dtPins.Rows[0]["pin7"].ToString().Trim(), dtPins.Rows[0]["pin8"].ToString().Trim());

            DataTable dt_fetchedname_Sets = new DataTable();
            DataTable dt_fetchedname = new DataTable();

            // One display row is built per area row returned: the pins of row 0, the khata number,
            // the original full name, the name parts placed in the corrected-name columns as
            // starting values, and the two area values.
            if (dtKhataSurvey.Tables.Count > 0 && dtKhataSurvey.Tables[0].Rows.Count > 0)
            {
                dt_fetchedname_Sets.Columns.Add("pin");
                dt_fetchedname_Sets.Columns.Add("pin1");
                dt_fetchedname_Sets.Columns.Add("pin2");
                dt_fetchedname_Sets.Columns.Add("pin3");
                dt_fetchedname_Sets.Columns.Add("pin4");
                dt_fetchedname_Sets.Columns.Add("pin5");
                dt_fetchedname_Sets.Columns.Add("pin6");
                dt_fetchedname_Sets.Columns.Add("pin7");
                dt_fetchedname_Sets.Columns.Add("pin8");
                dt_fetchedname_Sets.Columns.Add("लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र");
                dt_fetchedname_Sets.Columns.Add("पोटखराबा क्षेत्र");
                dt_fetchedname_Sets.Columns.Add("खाता क्रमांक");
                dt_fetchedname_Sets.Columns.Add("मुळ संपूर्ण नाव");
                dt_fetchedname_Sets.Columns.Add("सुधारित प्रथम नाव");
                dt_fetchedname_Sets.Columns.Add("सुधारित वडील/पतीचे नाव");
                dt_fetchedname_Sets.Columns.Add("सुधारित आडनाव");
                dt_fetchedname_Sets.Columns.Add("सुधारित टोपण नाव");

                foreach (DataRow dr_dt_area_Sets in dtKhataSurvey.Tables[0].Rows)
                {
                    DataRow dr = dt_fetchedname_Sets.NewRow();
                    dr["pin"] = dtPins.Rows[0]["pin"].ToString();
                    dr["pin1"] = dtPins.Rows[0]["pin1"].ToString();
                    dr["pin2"] = dtPins.Rows[0]["pin2"].ToString();
                    dr["pin3"] = dtPins.Rows[0]["pin3"].ToString();
                    dr["pin4"] = dtPins.Rows[0]["pin4"].ToString();
                    dr["pin5"] = dtPins.Rows[0]["pin5"].ToString();
                    dr["pin6"] = dtPins.Rows[0]["pin6"].ToString();
                    dr["pin7"] = dtPins.Rows[0]["pin7"].ToString();
                    dr["pin8"] = dtPins.Rows[0]["pin8"].ToString();
                    dr["खाता क्रमांक"] = dr_dt_area_Sets["khata_no"].ToString();
                    dr["मुळ संपूर्ण नाव"] = dr_dt_area_Sets["name"].ToString();
                    dr["सुधारित प्रथम नाव"] = dr_dt_area_Sets["fname"].ToString();
                    dr["सुधारित वडील/पतीचे नाव"] = dr_dt_area_Sets["mname"].ToString();
                    dr["सुधारित आडनाव"] = dr_dt_area_Sets["lname"].ToString();
                    dr["सुधारित टोपण नाव"] = dr_dt_area_Sets["topan_name"].ToString();
                    dr["लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र"] = dr_dt_area_Sets["total_area_h"].ToString();
                    dr["पोटखराबा क्षेत्र"] = dr_dt_area_Sets["potkharaba"].ToString();
                    dt_fetchedname_Sets.Rows.Add(dr);
                }

                // Stored even when RadioButton1 is not checked; btnMore_Click and the name branch
                // below read it.
                Session["dtPins_new"] = dt_fetchedname_Sets;

                double totalArea = 0;
                double totalPotkharaba = 0;
                for (int j = 0; j < dt_fetchedname_Sets.Rows.Count; j++)
                {
                    totalArea += Convert.ToDouble(dt_fetchedname_Sets.Rows[j]["लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र"].ToString());
                    totalPotkharaba += Convert.ToDouble(dt_fetchedname_Sets.Rows[j]["पोटखराबा क्षेत्र"].ToString());
                }

                // Convert.ToDecimal(double) rounds to 15 significant digits, so a binary sum such
                // as 0.1 + 0.2 (0.30000000000000004) is stored as "0.3".
                Decimal d3 = Convert.ToDecimal(totalArea);
                Decimal p3 = Convert.ToDecimal(totalPotkharaba);
                dt_fetchedname.Columns.Add("लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र");
                dt_fetchedname.Columns.Add("पोटखराबा क्षेत्र");

                DataRow dr2 = dt_fetchedname.NewRow();
                dr2["लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र"] = d3.ToString();
                dr2["पोटखराबा क्षेत्र"] = p3.ToString();

                dt_fetchedname.Rows.Add(dr2);
            }

            // Name correction: hides the area and free-text parts, shows the name grid bound to
            // the distinct six name columns, and keeps the full table (pins included) as the
            // grid's working table.
            if (RadioButton1.Checked == true)
            {
                // If the service returned no area rows, Session["dtPins_new"] may be missing or
                // left from an earlier choice; a missing value gives null and ToTable below
                // throws.
                DataTable dtPinsNew = (DataTable)Session["dtPins_new"];
                panelKhatedarName.Visible = false;
                panelKhatedarNameArea.Visible = false;
                gdvKhatedarNameArea.Visible = false;
                btnSaveKhatedarArea.Visible = false;

                ScriptManager.RegisterStartupScript(this, this.GetType(), "javascript", "disableTapshilDiv();", true);
                UpdatePanel6.Visible = false;
                btnSaveEtar.Visible = false;
                btnMore.Visible = true;
                panelName.Visible = true;
                panelAllName.Visible = true;
                gdvAllName.Visible = true;
                btnSaveAllName.Visible = true;

                // The grid shows the distinct projection while Session keeps the full table; row
                // indexes used by the grid handlers match only while the projection drops no
                // duplicate rows.
                gdvAllName.DataSource = dtPinsNew.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
                gdvAllName.DataBind();

                Session["dtSelectedAllNameData"] = dtPinsNew;
            }
            // Area correction: adds the two empty corrected-area columns to the one-row totals
            // table and binds it, so the user edits the corrected totals beside the summed
            // originals.
            if (RadioButton2.Checked == true)
            {
                // The check keeps the columns from being added twice; dt_fetchedname is new per
                // request, so the check only matters within this call.
                if (!dt_fetchedname.Columns.Contains("सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र"))
                {
                    dt_fetchedname.Columns.Add("सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र");
                    dt_fetchedname.Columns.Add("सुधारित पोटखराबा क्षेत्र");
                }
                panelName.Visible = false;
                panelAllName.Visible = false;
                gdvAllName.Visible = false;
                btnSaveAllName.Visible = false;

                ScriptManager.RegisterStartupScript(this, this.GetType(), "javascript", "disableTapshilDiv();", true);
                UpdatePanel6.Visible = false;
                btnSaveEtar.Visible = false;
                btnMore.Visible = true;
                panelKhatedarName.Visible = true;
                panelKhatedarNameArea.Visible = true;
                gdvKhatedarNameArea.Visible = true;
                btnSaveKhatedarArea.Visible = true;
                // When the service returned no rows, dt_fetchedname has no columns and ToTable
                // with these column names throws.
                gdvKhatedarNameArea.DataSource = dt_fetchedname.DefaultView.ToTable(true, "लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र", "पोटखराबा क्षेत्र", "सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र", "सुधारित पोटखराबा क्षेत्र");
                gdvKhatedarNameArea.DataBind();

                // The totals table is kept as the area grid's working table and is what
                // btnSaveKhatedarArea_Click reads from row 0.
                Session["dtSelectedKhataData"] = dt_fetchedname;
            }
            // Other-details correction: hides the name and area parts and shows the free-text
            // section.
            if (RadioButton3.Checked == true)
            {
                panelKhatedarName.Visible = false;
                panelKhatedarNameArea.Visible = false;
                gdvKhatedarNameArea.Visible = false;
                btnSaveKhatedarArea.Visible = false;

                panelName.Visible = false;
                panelAllName.Visible = false;
                gdvAllName.Visible = false;
                btnSaveAllName.Visible = false;

                btnMore.Visible = true;
                UpdatePanel6.Visible = true;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "javascript", "enableTapshilDiv();", true);
                UpdatePanel6.Visible = true;
                btnSaveEtar.Visible = true;
            }
        }

        /// <summary>
        /// Shows a popup listing the original full names of every row of the last area lookup, one
        /// per line.
        /// </summary>
        protected void btnMore_Click(object sender, EventArgs e)
        {
            string kheadarNamesMore = string.Empty;
            DataTable dtPins = (DataTable)Session["dtPins_new"];
            // The heading and names contain HTML tags, so the client popup is expected to render
            // HTML.
            string msg = "<b>सामाईक खातेदारांची नावे</b>";
            // Names are appended with a leading space and a trailing <br/>, e.g. two rows "A" and
            // "B" give " A<br/> B<br/>". Names are not escaped for the single-quoted JavaScript
            // string.
            for (int s = 0; s < dtPins.Rows.Count; s++)
            {
                kheadarNamesMore = kheadarNamesMore + " " + dtPins.Rows[s]["मुळ संपूर्ण नाव"].ToString().Trim() + "<br/>";

            }
            // A null Session["dtPins_new"] (no lookup yet) throws at dtPins.Rows above.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowSuccessMesage('" + msg + "<br/><br/>" + kheadarNamesMore + "');", true);
        }

        /// <summary>
        /// Puts the area grid row in edit mode and rebinds from the Session working table so the
        /// edit templates are created.
        /// </summary>
        protected void gdvKhatedarNameArea_RowEditing(object sender, GridViewEditEventArgs e)
        {
            DataTable dtSelectedKhataData = (DataTable)Session["dtSelectedKhataData"];
            gdvKhatedarNameArea.EditIndex = e.NewEditIndex;
            gdvKhatedarNameArea.DataSource = dtSelectedKhataData.DefaultView.ToTable(true, "लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र", "पोटखराबा क्षेत्र", "सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र", "सुधारित पोटखराबा क्षेत्र");
            gdvKhatedarNameArea.DataBind();
        }

        /// <summary>
        /// Disables cells 2 and 3 of each data row so only the corrected values in the later cells
        /// can be changed; the cell positions depend on the grid's column layout in the markup.
        /// </summary>
        protected void gdvKhatedarNameArea_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                DataRowView drv = e.Row.DataItem as DataRowView;
                e.Row.Cells[2].Enabled = false;
                e.Row.Cells[3].Enabled = false;


            }
        }

        /// <summary>
        /// Reads the two edited corrected-area values from the text boxes in cells 4 and 5 of the
        /// row being edited, writes them into the matching row of the Session working table and
        /// leaves edit mode.
        /// </summary>
        protected void gdvKhatedarNameArea_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            DataTable dtSelectedKhataData = (DataTable)Session["dtSelectedKhataData"];
            GridViewRow row = gdvKhatedarNameArea.Rows[e.RowIndex];
            // Controls[0] of a bound field cell in edit mode is its generated TextBox, which this
            // cast relies on.
            TextBox txt1 = (TextBox)row.Cells[4].Controls[0];
            TextBox txt2 = (TextBox)row.Cells[5].Controls[0];
            string s1 = txt1.Text;
            string s2 = txt2.Text;
            // The table row is taken by the grid row index, which assumes the bound distinct
            // projection kept every row in the same order.
            DataRow dr = dtSelectedKhataData.Rows[e.RowIndex];
            dr["सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र"] = s1;
            dr["सुधारित पोटखराबा क्षेत्र"] = s2;
            // The row object belongs to the table already held in Session["dtSelectedKhataData"],
            // so that entry sees the change too; a second key also points to the same table.
            Session["dtSelected_KhatedarKhata_PinsAll"] = dtSelectedKhataData;
            // EditIndex -1 leaves edit mode before the rebind.
            gdvKhatedarNameArea.EditIndex = -1;
            gdvKhatedarNameArea.DataSource = dtSelectedKhataData.DefaultView.ToTable(true, "लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र", "पोटखराबा क्षेत्र", "सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र", "सुधारित पोटखराबा क्षेत्र");
            gdvKhatedarNameArea.DataBind();
        }

        /// <summary>
        /// Leaves edit mode and rebinds from the unchanged Session working table, discarding what
        /// was typed.
        /// </summary>
        protected void gdvKhatedarNameArea_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            gdvKhatedarNameArea.EditIndex = -1;
            DataTable dtSelectedKhataData = (DataTable)Session["dtSelectedKhataData"];
            gdvKhatedarNameArea.DataSource = dtSelectedKhataData.DefaultView.ToTable(true, "लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र", "पोटखराबा क्षेत्र", "सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र", "सुधारित पोटखराबा क्षेत्र");
            gdvKhatedarNameArea.DataBind();


        }

        protected void gdvKhatedarNameArea_RowCommand(object sender, GridViewCommandEventArgs e)
        {

        }

        /// <summary>
        /// Removes the row at the grid index from the Session working table and rebinds;
        /// AcceptChanges commits the removal so the rows shift down and later indexes match the
        /// grid again.
        /// </summary>
        protected void gdvKhatedarNameArea_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataTable dtSelectedKhataData = (DataTable)Session["dtSelectedKhataData"];
            int rowindex = e.RowIndex;
            // RemoveAt uses the grid row index directly as the table row index.
            dtSelectedKhataData.Rows.RemoveAt(rowindex);
            // AcceptChanges makes the removal final so later lookups by index see the shortened
            // table.
            dtSelectedKhataData.AcceptChanges();
            gdvKhatedarNameArea.DataSource = dtSelectedKhataData.DefaultView.ToTable(true, "लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र", "पोटखराबा क्षेत्र", "सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र", "सुधारित पोटखराबा क्षेत्र");
            gdvKhatedarNameArea.DataBind();
            panelKhatedarName.Visible = true;
            panelKhatedarNameArea.Visible = true;

        }

        protected void gdvKhatedarNameArea_DataBound(object sender, EventArgs e)
        {

        }

        protected void gdvKhatedarNameArea_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts a name-grid row in edit mode and remembers its index in the ViewState-backed
        /// row_index, which btnSaveName_Click uses to find the row to update.
        /// </summary>
        protected void gdvAllName_RowEditing(object sender, GridViewEditEventArgs e)
        {
            DataTable dtSelectedAllNameData = (DataTable)Session["dtSelectedAllNameData"];
            gdvAllName.EditIndex = e.NewEditIndex;
            gdvAllName.DataSource = dtSelectedAllNameData.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
            gdvAllName.DataBind();
            // Saved after the rebind; only the index is kept, not the row data.
            row_index = Convert.ToInt32(e.NewEditIndex);
        }

        /// <summary>
        /// Disables cells 2 to 7 of each name-grid data row; the corrected name parts are entered
        /// through the separate txtCorr* boxes saved by btnSaveName_Click.
        /// </summary>
        protected void gdvAllName_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                DataRowView drv = e.Row.DataItem as DataRowView;
                e.Row.Cells[2].Enabled = false;
                e.Row.Cells[3].Enabled = false;
                e.Row.Cells[4].Enabled = false;
                e.Row.Cells[5].Enabled = false;
                e.Row.Cells[6].Enabled = false;
                e.Row.Cells[7].Enabled = false;



            }
        }

        /// <summary>
        /// Writes the four corrected name parts from the text boxes in cells 4 to 7 of the edited
        /// row into the Session working table and leaves edit mode.
        /// </summary>
        protected void gdvAllName_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            DataTable dtSelectedAllNameData = (DataTable)Session["dtSelectedAllNameData"];
            GridViewRow row = gdvAllName.Rows[e.RowIndex];
            // Cells 4 to 7 are read as the corrected first, middle, last and topan name parts, in
            // that order.
            TextBox txt1 = (TextBox)row.Cells[4].Controls[0];
            TextBox txt2 = (TextBox)row.Cells[5].Controls[0];
            TextBox txt3 = (TextBox)row.Cells[6].Controls[0];
            TextBox txt4 = (TextBox)row.Cells[7].Controls[0];
            string s1 = txt1.Text;
            string s2 = txt2.Text;
            string s3 = txt3.Text;
            string s4 = txt4.Text;
            // The row is found by the grid row index, which matches the table only while the bound
            // distinct projection keeps all rows in order.
            DataRow dr = dtSelectedAllNameData.Rows[e.RowIndex];
            dr["सुधारित प्रथम नाव"] = s1;
            dr["सुधारित वडील/पतीचे नाव"] = s2;
            dr["सुधारित आडनाव"] = s3;
            dr["सुधारित टोपण नाव"] = s4;
            // Also stored under a second key; both keys refer to the same table object.
            Session["dtSelected_AllName_PinsAll"] = dtSelectedAllNameData;
            gdvAllName.EditIndex = -1;
            gdvAllName.DataSource = dtSelectedAllNameData.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
            gdvAllName.DataBind();
        }

        /// <summary>
        /// Leaves edit mode without saving, hides the separate save button, and runs the client
        /// functions that clear and disable the name-entry boxes.
        /// </summary>
        protected void gdvAllName_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            gdvAllName.EditIndex = -1;
            DataTable dtSelectedAllNameData = (DataTable)Session["dtSelectedAllNameData"];
            gdvAllName.DataSource = dtSelectedAllNameData.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
            gdvAllName.DataBind();
            // btnSaveName is shown by lnkBtnEditAllName_Click and hidden again when an edit is
            // cancelled or saved.
            btnSaveName.Visible = false;
            ScriptManager.RegisterStartupScript(UpdatePanel5, UpdatePanel5.GetType(), "javascript", "clearDnames();disableEditDivs();disableDnames();", true);

        }

        protected void gdvAllName_RowCommand(object sender, GridViewCommandEventArgs e)
        {

        }

        /// <summary>
        /// Removes a name row from the Session working table by grid index, commits the removal and
        /// rebinds, keeping the name panels visible.
        /// </summary>
        protected void gdvAllName_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataTable dtSelectedAllNameData = (DataTable)Session["dtSelectedAllNameData"];
            int rowindex = e.RowIndex;
            dtSelectedAllNameData.Rows.RemoveAt(rowindex);
            dtSelectedAllNameData.AcceptChanges();
            gdvAllName.DataSource = dtSelectedAllNameData.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
            gdvAllName.DataBind();
            panelName.Visible = true;
            panelAllName.Visible = true;

        }

        protected void gdvAllName_DataBound(object sender, EventArgs e)
        {

        }

        protected void gdvAllName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the corrected name parts typed in the four txtCorr* boxes into the name-grid row
        /// chosen in gdvAllName_RowEditing, after rejecting Latin-letter input.
        /// </summary>
        protected void btnSaveName_Click(object sender, EventArgs e)
        {
            DataTable dtSelectedAllNameData = (DataTable)Session["dtSelectedAllNameData"];

            // A value made only of ASCII letters (e.g. "Ram") is marked "Error"; Devanagari text
            // does not match and passes, as does an empty box, because the pattern needs at least
            // one letter.
            string validFName = (Regex.IsMatch(txtCorrFname.Text, "^[a-zA-Z]+$")) ? "Error" : txtCorrFname.Text.Replace("'", "''");
            string validMName = (Regex.IsMatch(txtCorrMname.Text, "^[a-zA-Z]+$")) ? "Error" : txtCorrMname.Text.Replace("'", "''");
            string validLName = (Regex.IsMatch(txtCorrLname.Text, "^[a-zA-Z]+$")) ? "Error" : txtCorrLname.Text.Replace("'", "''");
            string validTopanName = (Regex.IsMatch(txtCorrTopanName.Text, "^[a-zA-Z]+$")) ? "Error" : txtCorrTopanName.Text.Replace("'", "''");

            // One Latin-only part rejects the whole save and shows the message in an error popup;
            // nothing in the table changes.
            if (validFName == "Error" || validMName == "Error" || validLName == "Error" || validTopanName == "Error")
            {
                string msgshow = "देवनागरी मध्ये माहिती भरणे अनिवार्य आहे";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowErrorMesage('" + msgshow + "');", true);
                return;
            }
            else
            {
                string khatedarfname = txtCorrFname.Text;
                string khatedarmname = txtCorrMname.Text;
                string khatedarlname = txtCorrLname.Text;
                string khetdaratopanname = txtCorrTopanName.Text;

                // row_index comes from ViewState; if no row was put into edit mode it is 0 and the
                // first row is overwritten.
                DataRow dr = dtSelectedAllNameData.Rows[row_index];
                dr["सुधारित प्रथम नाव"] = khatedarfname;
                dr["सुधारित वडील/पतीचे नाव"] = khatedarmname;
                dr["सुधारित आडनाव"] = khatedarlname;
                dr["सुधारित टोपण नाव"] = khetdaratopanname;
                Session["dtSelected_AllName_PinsAll"] = dtSelectedAllNameData;
                gdvAllName.EditIndex = -1;
                gdvAllName.DataSource = dtSelectedAllNameData.DefaultView.ToTable(true, "खाता क्रमांक", "मुळ संपूर्ण नाव", "सुधारित प्रथम नाव", "सुधारित वडील/पतीचे नाव", "सुधारित आडनाव", "सुधारित टोपण नाव");
                gdvAllName.DataBind();
                btnSaveName.Visible = false;
                // Clears and disables the client-side name boxes after a save, the same as on
                // cancel.
                ScriptManager.RegisterStartupScript(UpdatePanel5, UpdatePanel5.GetType(), "javascript", "clearDnames();disableEditDivs();disableDnames();", true);
            }
        }

        /// <summary>
        /// Saves the name correction as drafts: deletes this application's name-correction and main
        /// correction draft rows, then inserts, for every row of the name working table, one
        /// name-correction row (corr_id 3) and one main correction row.
        /// </summary>
        protected void btnSaveAllName_Click(object sender, EventArgs e)
        {

            // The application id follows the same rule as the other steps: the edited id when
            // Session["form"] is 1, otherwise the id btnNext1_Click stored.
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }


            // Pins come from row 0 of this table, stored by ddlKhatedarKhata_SelectedIndexChanged
            // or, when editing, by Page_Load.
            DataTable dt_dtPinsKhatedarName = (DataTable)Session["dtPinsKhatedarNameKhata"];
            DataTable dtSelectedAllNameData = (DataTable)Session["dtSelectedAllNameData"];
            string p = string.Empty;
            string p1 = string.Empty;
            string p2 = string.Empty;
            string p3 = string.Empty;
            string p4 = string.Empty;
            string p5 = string.Empty;
            // The khata number is taken from the current holder choice ("X Y Z(45)" gives "45")
            // and the survey text from the current sub-survey choice; both are written into every
            // inserted row.
            string ddlkhata = ddlKhatedarKhata.SelectedItem.Text.ToString().Trim();
            p = ddlkhata.Split('(')[1];
            p = p.ToString().Trim().Split(')')[0];
            p1 = ddlSubSurvey.SelectedItem.Text.ToString().Trim();
            // Deleting before inserting makes repeated saves replace the draft rows. The main
            // correction draft is shared with the other two save buttons, so whichever correction
            // was saved last defines it.
            objcon.funDeleteRecord("pdedb_lr", schema + ".pde_7corrections_namecorr_draft", "gen_id=" + applicationid);
            objcon.funDeleteRecord("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id=" + applicationid);
            // These inserts use funInsertValue without a command, so they do not share the
            // transaction pattern of btnNext1_Click; each row is inserted by its own call.
            for (int i = 0; i < dtSelectedAllNameData.Rows.Count; i++)
            {

                //For Insert to PDE Table
                string namesml = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim();
                // The four name fields are cleared per row so parts from a previous row do not
                // carry over to a shorter name.
                f_name = m_name = l_name = topanname = string.Empty;
                // The original full name is split on single spaces: "A B C D" gives all four
                // parts, "A B C" leaves the topan name empty, "A B" leaves the last two empty.
                // Five or more parts (or a double space) fall to the else branch, which keeps only
                // the first word.
                if (namesml.Split(' ').Length == 4)
                {
                    f_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[0];
                    m_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[1];
                    l_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[2];
                    topanname = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[3];
                }
                else if (namesml.Split(' ').Length == 3)
                {
                    f_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[0];
                    m_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[1];
                    l_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[2];
                }
                else if (namesml.Split(' ').Length == 2)
                {
                    f_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[0];
                    m_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[1];
                }
                else
                {
                    f_name = dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim().Split(' ')[0];
                }



                // Name-correction row: corr_id 3 with the fixed correction label, the original
                // parts split above, and the corrected parts from the grid's corrected columns.
                objcon.funInsertValue("pdedb_lr",
                    schema + ".pde_7corrections_namecorr_draft",
                   "gen_id,corr_id, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, corr_khatedar_fname, corr_khatedar_mname, corr_khatedar_lname, corr_khatedar_topanname , application_id, ccode"
                  , applicationid + "" + ",3,'" + "कलम १५५ नावात दुरूस्ती" + "','" + SqlText(f_name) + "','" + SqlText(m_name) + "','" + SqlText(l_name) + "','" + SqlText(topanname) + "','" + SqlText(dtSelectedAllNameData.Rows[i]["सुधारित प्रथम नाव"].ToString().Trim()) + "','" + SqlText(dtSelectedAllNameData.Rows[i]["सुधारित वडील/पतीचे नाव"].ToString().Trim()) + "','" + SqlText(dtSelectedAllNameData.Rows[i]["सुधारित आडनाव"].ToString().Trim()) + "','" + SqlText(dtSelectedAllNameData.Rows[i]["सुधारित टोपण नाव"].ToString().Trim()) + "'," + applicationid + " ,'" + Session["v_code"] + "'"
                   );

                // Main correction row for the same holder: original parts, the full name, khata
                // number, row 0 pins and survey; mut_type comes from Session and is written
                // unquoted.
                objcon.funInsertValue("pdedb_lr",
                    schema + ".pde_7corrections_draft",
                    "gen_id, mut_type,khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,application_id, ccode"
                  , " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(f_name) + "','" + SqlText(m_name) + "','" + SqlText(l_name) + "','" + SqlText(topanname) + "','" + SqlText(dtSelectedAllNameData.Rows[i]["मुळ संपूर्ण नाव"].ToString().Trim()) + "','" + SqlText(p) + "','" + dt_dtPinsKhatedarName.Rows[0]["pin"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin1"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin2"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin3"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin4"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin5"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin6"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin7"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin8"].ToString().Trim() + "','" + SqlText(p1) + "'," + applicationid + " ,'" + Session["v_code"] + "'"
                   );
            }
            // Confirmation popup asking the user to continue with the next button.
            string msgshow = "नावात दुरुस्त केलेली माहिती साठवली आहे.पुढे जा बटण वर क्लिक करा.";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);
        }

        /// <summary>
        /// Saves the other-details correction: derives the khata number, survey and holder name
        /// parts from the current list choices, then replaces this application's other-details
        /// draft row (corr_id 2) and main correction draft row with one row each carrying the free
        /// text.
        /// </summary>
        protected void btnSaveEtar_Click(object sender, EventArgs e)
        {

            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }


            string p = string.Empty;
            string p1 = string.Empty;
            string p2 = string.Empty;
            string p3 = string.Empty;
            string p4 = string.Empty;
            string p5 = string.Empty;
            string ddlkhatavl = string.Empty;
            // Pin source shared with the other save handlers; row 0 is always used.
            DataTable dtPinsKhatedarNameKhata = (DataTable)Session["dtPinsKhatedarNameKhata"];

            // The part before '(' is the holder name; for the placeholder item there is no '(' so
            // the whole placeholder text is returned and compared below.
            string ddlkhata = ddlKhatedarKhata.SelectedItem.Text.ToString().Trim();
            ddlkhatavl = ddlkhata.Split('(')[0];
            // With the placeholder still selected, khata number, survey and name parts stay empty
            // and empty values are saved.
            if (ddlkhatavl != "---निवडा---")
            {
                // The first two assignments to p are overwritten by the next two; the khata number
                // is what p finally holds, e.g. "45" from "X Y Z(45)".
                p = ddlKhatedarKhata.SelectedItem.Text.ToString().Trim();
                p = p.Split('(')[0];
                p = ddlKhatedarKhata.SelectedItem.Text.ToString().Trim();
                p = p.Split('(')[1];
                p = p.ToString().Trim().Split(')')[0];
                p1 = ddlSubSurvey.SelectedItem.Text.ToString().Trim();

                // Same single-space split as btnSaveAllName_Click: up to four parts, with five or
                // more keeping only the first word.
                string namesmlka = ddlkhatavl.Trim();
                if (namesmlka.Split(' ').Length == 4)
                {
                    f_name = ddlkhatavl.Trim().Split(' ')[0];
                    m_name = ddlkhatavl.Trim().Split(' ')[1];
                    l_name = ddlkhatavl.Trim().Split(' ')[2];
                    topanname = ddlkhatavl.Trim().Split(' ')[3];
                }
                else if (namesmlka.Split(' ').Length == 3)
                {
                    f_name = ddlkhatavl.Trim().Split(' ')[0];
                    m_name = ddlkhatavl.Trim().Split(' ')[1];
                    l_name = ddlkhatavl.Trim().Split(' ')[2];
                }
                else if (namesmlka.Split(' ').Length == 2)
                {
                    f_name = ddlkhatavl.Trim().Split(' ')[0];
                    m_name = ddlkhatavl.Trim().Split(' ')[1];
                }
                else
                {
                    f_name = ddlkhatavl.Trim().Split(' ')[0];
                }
            }
            // Delete-then-insert keeps one other-details draft row per application however often
            // the button is clicked.
            objcon.funDeleteRecord("pdedb_lr", schema + ".pde_7corrections_totareacorr_draft", "gen_id=" + applicationid);
            // Other-details row: corr_id 2, fixed correction label, khata number, row 0 pins,
            // survey and the free text from txtDurustiTapshil.
            objcon.funInsertValue("pdedb_lr", schema + ".pde_7corrections_totareacorr_draft", "gen_id,corr_id, corr_name_mr, khata_no,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,tapshil,application_id, ccode", "" + applicationid + ",2,'" + "कलम १५५ ७/१२ मधील इतर भागात दुरूस्ती" + "','" + SqlText(p) + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin1"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin2"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin3"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin4"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin5"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin6"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin7"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin8"].ToString().Trim() + "','" + SqlText(p1) + "','" + SqlText(txtDurustiTapshil.Text.ToString().Trim()) + "'," + applicationid + " ,'" + Session["v_code"] + "'");

            //Saving in Main Table
            objcon.funDeleteRecord("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id=" + applicationid);
            // The main correction draft is deleted and rewritten with a single row that includes
            // the free text; this replaces whatever the name or area save wrote there.
            objcon.funInsertValue("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id, mut_type,khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,survey,tapshil,application_id, ccode", " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(f_name) + "','" + SqlText(m_name) + "','" + SqlText(l_name) + "','" + SqlText(topanname) + "','" + SqlText(ddlkhatavl) + "','" + SqlText(p) + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin1"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin2"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin3"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin4"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin5"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin6"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin7"].ToString().Trim() + "','" + dtPinsKhatedarNameKhata.Rows[0]["pin8"].ToString().Trim() + "', '" + SqlText(p1) + "', '" + SqlText(txtDurustiTapshil.Text.ToString().Trim()) + "'," + applicationid + " ,'" + Session["v_code"] + "'");
            string msgshow = "७/१२ मधील इतर भागात दुरुस्त केलेली माहिती साठवली आहे.पुढे जा बटण वर क्लिक करा. ";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);
        }

        /// <summary>
        /// Saves the area correction: splits the holder choice into name and khata, then replaces
        /// this application's area draft row (corr_id 4) and main correction draft row, taking
        /// original and corrected totals from row 0 of the area working table.
        /// </summary>
        protected void btnSaveKhatedarArea_Click(object sender, EventArgs e)
        {

            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }

            string p = string.Empty;
            string p1 = string.Empty;
            string p2 = string.Empty;
            string p3 = string.Empty;
            string p4 = string.Empty;
            string p5 = string.Empty;
            DataTable dt_dtPinsKhatedarName = (DataTable)Session["dtPinsKhatedarNameKhata"];
            DataTable dtSelectedKhataData = (DataTable)Session["dtSelectedKhataData"];
            // "X Y Z(45)" gives p = "X Y Z" (name) and p1 = "45" (khata); the placeholder, lacking
            // '(', throws at the Split('(')[1] below.
            string ddlkhatavl = ddlKhatedarKhata.SelectedItem.Text.ToString().Trim();
            p = ddlkhatavl.Split('(')[0];
            p1 = ddlKhatedarKhata.SelectedItem.Text.ToString().Trim();
            p1 = p1.Split('(')[1];
            p1 = p1.ToString().Trim().Split(')')[0];
            // p2 is the sub-survey text written as the survey column.
            p2 = ddlSubSurvey.SelectedItem.Text.ToString().Trim();
            // The holder name is split into up to four parts on single spaces, the same rule used
            // by the other save handlers.
            if (p.Trim().Split(' ').Length == 4)
            {
                f_name = p.Trim().Split(' ')[0];
                m_name = p.Trim().Split(' ')[1];
                l_name = p.Trim().Split(' ')[2];
                topanname = p.Trim().Split(' ')[3];
            }
            else if (p.Trim().Split(' ').Length == 3)
            {
                f_name = p.Trim().Split(' ')[0];
                m_name = p.Trim().Split(' ')[1];
                l_name = p.Trim().Split(' ')[2];
            }
            else if (p.Trim().Split(' ').Length == 2)
            {
                f_name = p.Trim().Split(' ')[0];
                m_name = p.Trim().Split(' ')[1];
            }
            else
            {
                f_name = p.Trim().Split(' ')[0];
            }



            // Delete-then-insert leaves one area draft row per application.
            objcon.funDeleteRecord("pdedb_lr", schema + ".pde_7corrections_nameareacorr_draft", "gen_id=" + applicationid);
            objcon.funInsertValue("pdedb_lr", schema + ".pde_7corrections_nameareacorr_draft", "gen_id,corr_id,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, survey,khata_total_area_h,khata_potkharaba,corr_total_area_h, corr_potkharaba,application_id, ccode",
                " " + applicationid + ",4,'" + dt_dtPinsKhatedarName.Rows[0]["pin"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin1"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin2"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin3"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin4"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin5"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin6"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin7"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin8"].ToString().Trim() + "','कलम १५५ क्षेत्र दुरूस्ती','" + SqlText(f_name) + "','" + SqlText(m_name) + "','" + SqlText(l_name) + "','" + SqlText(topanname) + "','" + SqlText(p) + "','" + SqlText(p1) + "','" + SqlText(p2) + "','" + dtSelectedKhataData.Rows[0]["लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र"].ToString().Trim() + "','" + dtSelectedKhataData.Rows[0]["पोटखराबा क्षेत्र"].ToString().Trim() + "','" + SqlText(dtSelectedKhataData.Rows[0]["सुधारित लागवडीयोग्य क्षेत्र/सुधारित एन.ए.क्षेत्र"].ToString().Trim()) + "','" + SqlText(dtSelectedKhataData.Rows[0]["सुधारित पोटखराबा क्षेत्र"].ToString().Trim()) + "'," + applicationid + " ,'" + Session["v_code"] + "'");

            //Saving in Main Table
            objcon.funDeleteRecord("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id=" + applicationid);
            // The main correction draft gets the original totals as survey_net_culti_area and
            // survey_total_potkharaba; the corrected totals are only in the area draft row above.
            objcon.funInsertValue("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id, mut_type,khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,survey,survey_net_culti_area, survey_total_potkharaba,application_id, ccode", " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(f_name) + "','" + SqlText(m_name) + "','" + SqlText(l_name) + "','" + SqlText(topanname) + "','" + SqlText(p) + "','" + SqlText(p1) + "','" + dt_dtPinsKhatedarName.Rows[0]["pin"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin1"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin2"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin3"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin4"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin5"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin6"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin7"].ToString().Trim() + "','" + dt_dtPinsKhatedarName.Rows[0]["pin8"].ToString().Trim() + "','" + SqlText(p2) + "','" + dtSelectedKhataData.Rows[0]["लागवडीयोग्य क्षेत्र/एन.ए.क्षेत्र"].ToString().Trim() + "','" + dtSelectedKhataData.Rows[0]["पोटखराबा क्षेत्र"].ToString().Trim() + "'," + applicationid + "  ,'" + Session["v_code"] + "'");


            string msgshow = "क्षेत्र दुरुस्त केलेली माहिती साठवली आहे. पुढे जा बटण वर क्लिक करा. ";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowSuccessMesage('" + msgshow + "');", true);
        }

        protected void gdvKhataSurveyNo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void gdvKhatedarPins_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void LinkButton11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resolves the application id into the field, then only moves the client wizard to the
        /// next step with btnNextClick1.
        /// </summary>
        protected void btnNext2_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);


        }

        /// <summary>
        /// Records the chosen names of the two upload controls in Session (or "File not uploaded"),
        /// saves each posted PDF through FilebtnClick, enables the accept and reject boxes and
        /// advances the client wizard.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }

            // Session["filename1"] and Session["filename2"] hold the client file names only; the
            // saved names are built in FilebtnClick.
            if (FileUpload1.HasFile)
            {
                string filename = Path.GetFileName(FileUpload1.PostedFile.FileName);
                Session["filename1"] = filename;
            }
            else
            {
                Session["filename1"] = "File not uploaded";
            }

            if (FileUpload4.HasFile)
            {
                string filename = Path.GetFileName(FileUpload4.PostedFile.FileName);
                Session["filename2"] = filename;
            }
            else
            {
                Session["filename2"] = "File not uploaded";
            }

            // Called in this order, so a file in FileUpload1 gets number 1 and one in FileUpload4
            // gets 2 (or 1 if the first was empty, because the counter only advances on a saved
            // PDF).
            FilebtnClick(FileUpload1, StatusLabel1, lblDoc1);
            FilebtnClick(FileUpload4, StatusLabel4, lblDoc4);
            chkBoxAccept.Enabled = true;
            chkBoxReject.Enabled = true;

            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);
        }

        /// <summary>
        /// Saves one posted PDF for the current application under a name searchFiles can find, and
        /// reports the result in statuslbl; the document label comes from the text of lblDoc.
        /// </summary>
        public void FilebtnClick(FileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            // Same id rule as the handlers: the edited id when Session["form"] is 1, otherwise the
            // new-form id.
            applicationid = Convert.ToInt32(Session["form"]) == 1 ? Convert.ToInt64(Session["app_id"]) : Convert.ToInt64(Session["applicationid"]);
            string mut_name = Convert.ToString(Session["mutname"]);
            // Folder path: drive\PDE UPLOADS\<district>\<taluka>\<village>\<id>_<mutation name>,
            // with the names taken from Session.
            string folder = drive + "\\" + uploadsFolder + "\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + mut_name;
            // CreateDirectory does nothing when the folder exists, so the folder is created before
            // the HasFile check even when no file is posted.
            System.IO.Directory.CreateDirectory(folder);

            if (filecontrol.HasFile)
            {
                try
                {
                    string filename = Path.GetFileName(filecontrol.PostedFile.FileName);
                    string fileNameWitoutEx = Path.GetFileNameWithoutExtension(filename);
                    string fileExt = Path.GetExtension(filename).ToLower();

                    // Only the lower-cased extension is checked, so "scan.PDF" is accepted.
                    if (fileExt == ".pdf")
                    {

                        // fileNo is an instance field that starts at 0 for each request, so
                        // numbering restarts at 1 on every postback.
                        int fileno = ++fileNo;
                        // Name layout "<id>#<n>#<label>#<original name>.pdf", e.g.
                        // "123#1#DocA#scan.pdf"; searchFiles matches "<id>#*.pdf" and reads the
                        // label from segment [2]. An existing file with the same name is
                        // overwritten.
                        filecontrol.SaveAs(folder + @"\" + applicationid + "#" + fileno + "#" + lblDoc.Text + "#" + fileNameWitoutEx + fileExt);
                        statuslbl.Text = filename + " फाइल अपलोड झाली";
                        statuslbl.ForeColor = System.Drawing.Color.Black;
                        statuslbl.Visible = true;
                        btnUpload.Enabled = false;


                    }
                    else
                    {
                        string msg = "फक्त .PDF फाईल निवडा";
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from SaveAs, such as an access or path error, is shown in the
                    // status label instead of propagating.
                    statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;
                }
            }
        }

        /// <summary>
        /// Generates a six-digit OTP from a cryptographic random source, sends it by SMS to the
        /// mobile number typed on the form, stores it in Session for btnSaveCorrEntry_Click, and
        /// reveals the OTP box, preview and cancel buttons.
        /// </summary>
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            int otp;
            // The provider is disposed at the end of the using block; only the four random bytes
            // are needed.
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                // The UInt32 is reduced modulo 900000 and offset by 100000, giving 100000 to
                // 999999; e.g. 1234567 % 900000 = 334567, so the OTP is 434567.
                otp = 100000 + (int)(BitConverter.ToUInt32(buffer, 0) % (uint)(1000000 - 100000));
            }

            // Template id string passed as the last argument of the SMS call; the call's other
            // arguments are the mobile, text and a mode code.
            string sms_template_id = "OTP_SMS_TEMPLATE_ID";
            string msg = "OTP for this transaction is  " + otp;
            // Turns off the HTTP "Expect: 100-continue" handshake for requests made through
            // ServicePointManager, so the SOAP request body is sent without waiting for an interim
            // response.
            System.Net.ServicePointManager.Expect100Continue = false;
            // The number is sent as typed in txtApplicantMob; an exception from the SMS client is
            // not caught here and leaves the handler before the OTP is stored.
            smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, msg + " RALVATRO", "E", sms_template_id);
            sent = true;
            if (sent == true)
            {
                // The OTP is kept as an int in Session; btnSaveCorrEntry_Click compares it through
                // Convert.ToString, so the typed value must match exactly, with no spaces or
                // leading zeros.
                Session["OTP"] = otp;
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('OTP sent Succussfylly to " + txtApplicantMob.Text + "');", true);
                lnkGetOTP.Style.Add("display", "block");
                lblTxtOtp.Style.Add("display", "block");
                txtOTP.Style.Add("display", "block");
                lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            }
            // The same OTP is stored and the same controls revealed again outside the if block.
            Session["OTP"] = otp;
            lnkGetOTP.Style.Add("display", "block");
            lblTxtOtp.Style.Add("display", "block");
            txtOTP.Style.Add("display", "block");
            // Preview and cancel become visible only after an OTP request.
            btnpreview.Visible = true;
            btnCancelEntry.Visible = true;
            lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "btnNextClick1();", true);
        }

        /// <summary>
        /// Opens the report page for the current application id in a new browser window and then
        /// shows the final save button.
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
            // string.Format receives an already concatenated string with no placeholders, so it
            // returns it unchanged; the id goes into the rpt_GenAppln.aspx query string.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "newWindow", string.Format("window.open('rpt_GenAppln.aspx?id=" + applicationid + "')"), true);
            btnSaveCorrEntry.Enabled = true;
            btnSaveCorrEntry.Visible = true;
            btnCancelEntry.Visible = true;
            // Session["Preview"] is set to "True" here and to "false" after a successful
            // submission.
            Session["Preview"] = "True";
        }

        /// <summary>
        /// Final submission: when the typed OTP matches, copies every draft correction of this
        /// application into the submitted tables together with one application row per correction
        /// kind found, deletes the drafts, sends an SMS notice and commits, all in one transaction.
        /// </summary>
        protected void btnSaveCorrEntry_Click(object sender, EventArgs e)
        {
            // Both a stored OTP and an exact text match are required; the OTP is cleared after a
            // commit, so a second submission needs a new OTP.
            if (Session["OTP"] != null && txtOTP.Text == Convert.ToString(Session["OTP"]))
            {
                string connstr;
                try
                {
                    connstr = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                    using (DbConnection dbcon = new NpgsqlConnection(connstr))
                    {
                        dbcon.Open();
                        DbTransaction dbTransaction;
                        DbCommand cmd;
                        // The deletes and inserts below receive this command by ref so they run
                        // inside this transaction; the funReturnData reads are separate calls.
                        using (dbTransaction = dbcon.BeginTransaction())
                        using (cmd = dbcon.CreateCommand())
                        {
                            cmd.Transaction = dbTransaction;
                            cmd.CommandType = CommandType.Text;
                            try
                            {
                                // hfbtnsave is a hidden field set on the client; the text "False"
                                // stops the submission with an error popup and disables the save
                                // button.
                                if (hfbtnsave.Value == "False")
                                {
                                    string msgshow1 = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                    ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + msgshow1 + "');", true);
                                    btnSaveCorrEntry.Enabled = false;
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
                                    // The four draft tables are read before the deletes below,
                                    // because the deletes run in the same transaction and the
                                    // inserts are built from these copies.
                                    DataTable dt_Nameapp = objcon.funReturnData("pdedb_lr", schema + ".pde_7corrections_namecorr_draft", "*", "gen_id= " + applicationid, "");
                                    DataTable dt_Areaapp = objcon.funReturnData("pdedb_lr", schema + ".pde_7corrections_nameareacorr_draft", "*", "gen_id= " + applicationid, "");
                                    DataTable dt_TapAreapp = objcon.funReturnData("pdedb_lr", schema + ".pde_7corrections_totareacorr_draft", "*", "gen_id= " + applicationid, "");
                                    DataTable dt_PDEapp = objcon.funReturnData("pdedb_lr", schema + ".pde_7corrections_draft", "*", "gen_id= " + applicationid, "");


                                    // For dashboard types "S" and "RS" the application may already
                                    // be submitted, so its submitted rows are deleted first and
                                    // then written again from the drafts; the three correction
                                    // tables are cleared only when the matching draft exists.
                                    if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                    {
                                        if (dt_Areaapp != null && dt_Areaapp.Rows.Count > 0)
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_nameareacorr", "gen_id= " + applicationid, ref cmd);
                                        }
                                        if (dt_Nameapp != null && dt_Nameapp.Rows.Count > 0)
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_namecorr", "gen_id= " + applicationid, ref cmd);
                                        }
                                        if (dt_TapAreapp != null && dt_TapAreapp.Rows.Count > 0)
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_totareacorr", "gen_id= " + applicationid, ref cmd);
                                        }

                                        // The submitted main correction rows are always deleted
                                        // for these dashboard types, since every correction kind
                                        // writes them.
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections", "gen_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_nameareacorr_draft", "gen_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_namecorr_draft", "gen_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_totareacorr_draft", "gen_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id= " + applicationid, ref cmd);

                                        // Drafts and the submitted application and status rows are
                                        // deleted in the same transaction, so a later failure
                                        // restores them all on rollback.
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application_draft", "application_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application_status_draft", "application_id= " + applicationid, ref cmd);

                                        // Deleting the submitted application row lets the inserts
                                        // below write it again with status 1.
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application", "application_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application_status", "application_id= " + applicationid, ref cmd);
                                    }
                                    else
                                    {
                                        // Other dashboard types only clear the drafts before the
                                        // inserts.
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_nameareacorr_draft", "gen_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_namecorr_draft", "gen_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_totareacorr_draft", "gen_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_7corrections_draft", "gen_id= " + applicationid, ref cmd);

                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application_draft", "application_id= " + applicationid, ref cmd);
                                        objcon.funDeleteRecordtrn("pdedb_lr", schema + ".pde_application_status_draft", "application_id= " + applicationid, ref cmd);
                                    }
                                    // Name correction found: inserts one submitted application row
                                    // labelled as the name correction with status_code 1 and
                                    // status_msg 'Received', then one submitted name row and one
                                    // submitted main row per draft name row.
                                    if (dt_Nameapp != null && dt_Nameapp.Rows.Count > 0)
                                    {
                                        // Applicant details come from the form controls at
                                        // submission time, not from the draft application row; the
                                        // date is written as MM/dd/yyyy text.
                                        objcon.funInserSingleValue("pdedb_lr",

                 schema + ".pde_application",
                 "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                "   " + "'" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', "
                + "'" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', "
                + "'" + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "',"
                + "'" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', "
                + "" + Session["muttype"] + ", 'कलम १५५ नावात दुरूस्ती','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','"
                + "" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);
                                        // Name row i is paired with main draft row i, so the main
                                        // draft must have at least as many rows as the name draft;
                                        // btnSaveAllName_Click writes them in pairs, which keeps
                                        // this true when the name save was the last one made.
                                        for (int i = 0; i < dt_Nameapp.Rows.Count; i++)
                                        {
                                            // Submitted name row: corr_id 3 with the original and
                                            // corrected parts copied from the draft row.
                                            objcon.funInserSingleValue("pdedb_lr",
                                            schema + ".pde_7corrections_namecorr",
                                           "gen_id,corr_id, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, corr_khatedar_fname, corr_khatedar_mname, corr_khatedar_lname, corr_khatedar_topanname , application_id, ccode"
                                          , applicationid + "" + ",3,'" + "कलम १५५ नावात दुरूस्ती" + "','" + SqlText(dt_Nameapp.Rows[i]["khatedar_fname"].ToString().Trim()) + "','" + SqlText(dt_Nameapp.Rows[i]["khatedar_mname"].ToString().Trim()) + "','" + SqlText(dt_Nameapp.Rows[i]["khatedar_lname"].ToString().Trim()) + "','" + SqlText(dt_Nameapp.Rows[i]["khatedar_topanname"].ToString().Trim()) + "','" + SqlText(dt_Nameapp.Rows[i]["corr_khatedar_fname"].ToString().Trim()) + "','" + SqlText(dt_Nameapp.Rows[i]["corr_khatedar_mname"].ToString().Trim()) + "','" + SqlText(dt_Nameapp.Rows[i]["corr_khatedar_lname"].ToString().Trim()) + "','" + SqlText(dt_Nameapp.Rows[i]["corr_khatedar_topanname"].ToString().Trim()) + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd
                                           );
                                            // Submitted main row copied column by column from main
                                            // draft row i, including its pins, khata number and
                                            // survey.
                                            objcon.funInserSingleValue("pdedb_lr",
                                               schema + ".pde_7corrections",
                                               "gen_id, mut_type,khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,application_id, ccode"
                                             , " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(dt_PDEapp.Rows[i]["khatedar_fname"].ToString().Trim()) + "','" + SqlText(dt_PDEapp.Rows[i]["khatedar_mname"].ToString().Trim()) + "','"
                                             + SqlText(dt_PDEapp.Rows[i]["khatedar_lname"].ToString().Trim()) + "','" + SqlText(dt_PDEapp.Rows[i]["khatedar_topanname"].ToString().Trim()) + "','" + SqlText(dt_PDEapp.Rows[i]["khatedar_fullname"].ToString().Trim()) + "','"
                                             + SqlText(dt_PDEapp.Rows[i]["khata_no"].ToString().Trim()) + "','" + dt_PDEapp.Rows[i]["pin"].ToString().Trim() + "','" + dt_PDEapp.Rows[i]["pin1"].ToString().Trim() + "','" + dt_PDEapp.Rows[i]["pin2"].ToString().Trim() + "','" + dt_PDEapp.Rows[i]["pin3"].ToString().Trim() + "','"
                                             + dt_PDEapp.Rows[i]["pin4"].ToString().Trim() + "','" + dt_PDEapp.Rows[i]["pin5"].ToString().Trim() + "','" + dt_PDEapp.Rows[i]["pin6"].ToString().Trim() + "','" + dt_PDEapp.Rows[i]["pin7"].ToString().Trim() + "','" + dt_PDEapp.Rows[i]["pin8"].ToString().Trim() + "','"
                                             + SqlText(dt_PDEapp.Rows[i]["survey"].ToString().Trim()) + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);


                                        }
                                    }
                                    // Area correction found: every area draft row is copied with
                                    // corr_id 4, then one submitted application row and one main
                                    // row built from main draft row 0 are inserted.
                                    if (dt_Areaapp != null && dt_Areaapp.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_Areaapp.Rows.Count; i++)
                                        {
                                            // Stored original areas are copied as they are; the
                                            // corrected areas and text columns go through SqlText.
                                            objcon.funInserSingleValue("pdedb_lr",
                                            schema + ".pde_7corrections_nameareacorr",
                                            "gen_id,corr_id,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, corr_name_mr, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, survey,khata_total_area_h,khata_potkharaba,corr_total_area_h, corr_potkharaba , application_id, ccode",
                                            " " + "" + applicationid + ",4,'" + dt_Areaapp.Rows[i]["pin"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin1"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin2"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin3"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin4"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin5"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin6"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin7"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["pin8"].ToString().Trim() + "','कलम १५५ क्षेत्र दुरूस्ती','"
                                                    + SqlText(dt_Areaapp.Rows[i]["khatedar_fname"].ToString().Trim()) + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["khatedar_mname"].ToString().Trim()) + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["khatedar_lname"].ToString().Trim()) + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["khatedar_topanname"].ToString().Trim()) + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["khatedar_fullname"].ToString().Trim()) + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["khata_no"].ToString().Trim()) + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["survey"].ToString().Trim()) + "','"
                                                    + dt_Areaapp.Rows[i]["khata_total_area_h"].ToString().Trim() + "','"
                                                    + dt_Areaapp.Rows[i]["khata_potkharaba"].ToString().Trim() + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["corr_total_area_h"].ToString().Trim()) + "','"
                                                    + SqlText(dt_Areaapp.Rows[i]["corr_potkharaba"].ToString().Trim()) + "',"
                                                    + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                        }
                                        // Separate application row for the area correction, so an
                                        // application with both name and area drafts gets two
                                        // application rows with the same id.
                                        objcon.funInserSingleValue("pdedb_lr",

                schema + ".pde_application",
                "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
               "   " + "'" + Session["username"] + "', " +
               "" + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', " +
               "'" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', " +
               "'" + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "'," +
               "'" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " +
               "" + Session["muttype"] + ", 'कलम १५५ क्षेत्र दुरूस्ती','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "'," +
               "'" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);

                                        // The main row carries survey_net_culti_area and
                                        // survey_total_potkharaba from main draft row 0; an empty
                                        // main draft makes Rows[0] throw, which rolls the
                                        // transaction back.
                                        objcon.funInserSingleValue("pdedb_lr",
                                            schema + ".pde_7corrections",
                                           "gen_id, mut_type,khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,survey_net_culti_area, survey_total_potkharaba, application_id, ccode"
                                         , " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(dt_PDEapp.Rows[0]["khatedar_fname"].ToString().Trim()) + "','"
                                         + SqlText(dt_PDEapp.Rows[0]["khatedar_mname"].ToString().Trim()) + "','"
                                         + SqlText(dt_PDEapp.Rows[0]["khatedar_lname"].ToString().Trim()) + "','"
                                         + SqlText(dt_PDEapp.Rows[0]["khatedar_topanname"].ToString().Trim()) + "','"
                                         + SqlText(dt_PDEapp.Rows[0]["khatedar_fullname"].ToString().Trim()) + "','"
                                         + SqlText(dt_PDEapp.Rows[0]["khata_no"].ToString().Trim()) + "','"
                                         + dt_PDEapp.Rows[0]["pin"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin1"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin2"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin3"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin4"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin5"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin6"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin7"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["pin8"].ToString().Trim() + "','"
                                         + SqlText(dt_PDEapp.Rows[0]["survey"].ToString().Trim()) + "','"
                                         + dt_PDEapp.Rows[0]["survey_net_culti_area"].ToString().Trim() + "','"
                                         + dt_PDEapp.Rows[0]["survey_total_potkharaba"].ToString().Trim() + "'," + applicationid + " ,'" + Session["v_code"] + "'"
                                          , ref cmd);
                                    }
                                    // Other-details correction found: every draft row is copied
                                    // with corr_id 2, then an application row and a main row from
                                    // main draft row 0 with its tapshil text.
                                    if (dt_TapAreapp != null && dt_TapAreapp.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_TapAreapp.Rows.Count; i++)
                                        {
                                            // The label constant is closed inside the string, so
                                            // the next value starts with ",'".
                                            objcon.funInserSingleValue("pdedb_lr",
                                            schema + ".pde_7corrections_totareacorr",
                                            "gen_id,corr_id, corr_name_mr, khata_no,pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, survey,tapshil, application_id, ccode",
                                            "" + applicationid + ",2,'कलम १५५ ७/१२ मधील इतर भागात दुरूस्ती'" + ",'" + SqlText(dt_TapAreapp.Rows[i]["khata_no"].ToString().Trim()) + "','"
                                                    + dt_TapAreapp.Rows[i]["pin"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin1"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin2"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin3"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin4"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin5"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin6"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin7"].ToString().Trim() + "','"
                                                    + dt_TapAreapp.Rows[i]["pin8"].ToString().Trim() + "','"
                                                    + SqlText(dt_TapAreapp.Rows[i]["survey"].ToString().Trim()) + "','"
                                                    + SqlText(dt_TapAreapp.Rows[i]["tapshil"].ToString().Trim()) + "',"
                                                    + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                        }

                                        // Application row for the other-details correction, status
                                        // 1 'Received'.
                                        objcon.funInserSingleValue("pdedb_lr",

                schema + ".pde_application",
                "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
               "   " + "'" + Session["username"] + "', " +
               "" + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', " +
               "'" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', " +
               "'" + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "'," +
               "'" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " +
               "" + Session["muttype"] + ", 'कलम १५५ ७/१२ मधील इतर भागात दुरूस्ती','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "'," +
               "'" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);
                                        // Main submitted row from main draft row 0, including the
                                        // tapshil free text.
                                        objcon.funInserSingleValue("pdedb_lr",
                                          schema + ".pde_7corrections",
                                         "gen_id, mut_type,khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,survey,tapshil, application_id, ccode"
                                       , " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(dt_PDEapp.Rows[0]["khatedar_fname"].ToString().Trim()) + "','"
                                       + SqlText(dt_PDEapp.Rows[0]["khatedar_mname"].ToString().Trim()) + "','"
                                       + SqlText(dt_PDEapp.Rows[0]["khatedar_lname"].ToString().Trim()) + "','"
                                       + SqlText(dt_PDEapp.Rows[0]["khatedar_topanname"].ToString().Trim()) + "','"
                                       + SqlText(dt_PDEapp.Rows[0]["khatedar_fullname"].ToString().Trim()) + "','"
                                       + SqlText(dt_PDEapp.Rows[0]["khata_no"].ToString().Trim()) + "','"
                                       + dt_PDEapp.Rows[0]["pin"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin1"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin2"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin3"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin4"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin5"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin6"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin7"].ToString().Trim() + "','"
                                       + dt_PDEapp.Rows[0]["pin8"].ToString().Trim() + "', '"
                                       + SqlText(dt_PDEapp.Rows[0]["survey"].ToString().Trim()) + "', '"
                                       + SqlText(dt_PDEapp.Rows[0]["tapshil"].ToString().Trim()) + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                    }

                                    // Session["mobno"] holds the mobile number used for the notice
                                    // below.
                                    Session["mobno"] = txtApplicantMob.Text.ToString().Trim();
                                    Session["Preview"] = "false";

                                    // The preview, save and cancel buttons are disabled once the
                                    // submission has run.
                                    btnpreview.Enabled = false;
                                    btnSaveCorrEntry.Enabled = false;
                                    btnCancelEntry.Enabled = false;

                                    // Template id passed to the SMS call for the submission
                                    // notice; "M" is the mode code sent with it, where the OTP
                                    // call sent "E".
                                    string sms_template_id = "SUBMISSION_SMS_TEMPLATE_ID";
                                    string msg = "आपला अर्ज क्र. " + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - RENVELOR";

                                    // Same Expect100Continue setting as the OTP call, applied
                                    // before the SOAP request.
                                    System.Net.ServicePointManager.Expect100Continue = false;
                                    // An exception from the SMS client is caught by the catch
                                    // below and rolls the transaction back, since Commit has not
                                    // yet run.
                                    smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, msg, "M", sms_template_id);
                                    string msgshow = "अर्ज साठवला आहे/Application Saved Successfully for " + Convert.ToString(Session["mutname"]) + "अर्ज क्रमांक/ Application Id is " + applicationid;
                                    ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowEntrySuccessMesage('" + msgshow + "');", true);
                                    // Commit makes the deletes and inserts take effect together;
                                    // nothing above is stored if any step threw.
                                    dbTransaction.Commit();
                                    // Clearing the OTP makes it single-use: a later click fails
                                    // the check at the top until a new OTP is requested.
                                    Session["OTP"] = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Rollback restores all submitted and draft rows deleted above.
                                dbTransaction.Rollback();
                                string errMsg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterClientScriptBlock((sender as Control), this.GetType(), "alert", "ShowErrorMesage('" + errMsg + "');", true);
                            }
                        }
                        dbcon.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Report error 
                    string errMsg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                    // Outer catch for failures outside the transaction block, such as the
                    // connection string lookup or opening the connection.
                    ScriptManager.RegisterClientScriptBlock((sender as Control), this.GetType(), "alert", "ShowErrorMesage('" + errMsg + "');", true);
                }
            }
            else
            {
                // Wrong or missing OTP: shows the confirm-OTP popup and the OTP link again; no
                // database work is done.
                string msg = "OTP चेक करा/Please Confirm OTP ";
                lnkGetOTP.Visible = true;
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
            }
        }

        /// <summary>
        /// Enables the client-side name edit boxes, shows btnSaveName, and tells the user that
        /// names must be entered in Devanagari, which btnSaveName_Click enforces by rejecting
        /// Latin-only input.
        /// </summary>
        protected void lnkBtnEditAllName_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(UpdatePanel5, UpdatePanel5.GetType(), "javascript", "enableEditDivs();enableDnames();", true);
            string msg = "1)देवनागरी मध्ये माहिती भरणे अनिवार्य आहे.अन्यथा अर्ज नाकारण्यात येईल.)";
            btnSaveName.Visible = true;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
        }


    }
}
