/*
 * Drives a multi-step ASP.NET form that builds an application for mut_type 2 (boja) or 39 (गहाण
 * खत), carrying its state between postbacks in Session keys such as app_id, applicationid,
 * muttype, dtPins, dtSelectedNames and dtSelectedPinsAll. Holders are looked up through the
 * EfPdeWService client by khata number or by name, and the chosen owners and survey numbers are
 * collected into session DataTables. btnNext1_Click, btnNext2_Click and btnNext3_Click save each
 * step into the *_draft tables, each inside its own Npgsql transaction. Supporting PDFs are
 * written under the configured drive with #-separated file names, which searchFiles later splits
 * to list them. btnSaveBoja_Click only runs when the OTP from lnkGetOTP_Click matches; it rewrites
 * the final application, status, boja and survey rows in one transaction, then sends an SMS before
 * committing.
 */
using PdeClassLibrary;
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Data.Common;
using System.Globalization;
using System.Security.Cryptography;
using Npgsql;
using System.Collections.Generic;

namespace CalroMex
{
    public partial class frm_Boja : System.Web.UI.Page
    {
        /// <summary>
        /// SOAP client used both for the OTP message in lnkGetOTP_Click and for the confirmation
        /// message in btnSaveBoja_Click. It is created with each page instance, so every request
        /// gets its own client.
        /// </summary>
        SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();
        /// <summary>
        /// Root of the upload store, read from appSettings key drive. Every upload path is this
        /// value followed by \PDE UPLOADS\, so a missing key makes drive null and the paths begin
        /// with \PDE UPLOADS\.
        /// </summary>
        string drive = ConfigurationManager.AppSettings["drive"];
        DataTable dt = new DataTable();
        DataSet ds = new DataSet();
        /// <summary>
        /// Data-access helper that every SQL statement here goes through. The calls that take ref
        /// cmd receive the command already bound to the open transaction of the handler.
        /// </summary>
        clsCommonFunction objcon = new clsCommonFunction();
        clsValidInput objvalidip = new clsValidInput();
        smssupport.smsclass objsms = new smssupport.smsclass();
        /// <summary>
        /// Holder name parts, filled by splitting ddlKhatedar.SelectedValue on '#'. They start
        /// empty on each request, so any part missing from a shorter split is saved as an empty
        /// string.
        /// </summary>
        string fname = string.Empty;
        string mname = string.Empty;
        string lname = string.Empty;
        string topan_name = string.Empty;
        /// <summary>
        /// Set by lnkGetOTP_Click straight after the SMS call returns.
        /// </summary>
        bool sent;
        /// <summary>
        /// Application number for the current request. Each handler resolves it from Session app_id
        /// when Session form is 1 (the reopen path) and from Session applicationid otherwise.
        /// </summary>
        long applicationid;
        /// <summary>
        /// Counter for upload names in FilebtnClick. As an instance field it restarts at 0 on each
        /// request, so the two uploads of one btnUpload_Click are numbered 1 and 2.
        /// </summary>
        int fileNo;
        /// <summary>
        /// Full paths found by searchFiles. Row i of dtFiles is built from entry i, and its
        /// filename column is the third #-separated part of that path.
        /// </summary>
        string[] _FileName;
        byte[] file;
        string filepath;
        /// <summary>
        /// Uploaded-files table. searchFiles adds its columns, so it can be filled only once per
        /// request, because a second column add of the same name throws. Its last value is also
        /// kept in Session dtFiles for row commands on later postbacks.
        /// </summary>
        DataTable dtFiles = new DataTable();
        /// <summary>
        /// Document types for the current muttype from mhror_pde.m_docs, minus those already
        /// uploaded; bound to ddlDocSelect.
        /// </summary>
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // User is signed in. 
            if (User.Identity.IsAuthenticated)
            {
                // Tying view state to the session id means view state posted back is validated
                // against this session, so view state produced under another session fails its MAC
                // check.
                ViewStateUserKey = Session.SessionID;
            }
        }
        #region Common Events
        /// <summary>
        /// On the first GET only, this fills the location labels from session and redirects users
        /// with no username in session. When Session form is 1 it also reloads an existing
        /// application's applicant, holder, survey and document data into the controls. On
        /// postbacks none of this runs, and the controls rely on view state and session instead.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!IsPostBack)
            {
                // The application date is shown as dd/MM/yyyy for display only; the save handlers
                // write the server's current date again rather than reading this box.
                txtAplnDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                lblDistrict.Text = Convert.ToString(Session["d_name"]);
                lblTaluka.Text = Convert.ToString(Session["t_name"]);
                lblVillage.Text = Convert.ToString(Session["v_name"]);

                // Response.Redirect with its default endResponse ends the request here, so nothing
                // below runs for a user without a username in session.
                if (Session["username"] == null)
                {
                    Response.Redirect("~\\frm_unAuthorizedAccess.aspx");
                }
                else if (Convert.ToInt32(Session["form"]) == 1)
                {
                    // The reopen path requires app_id in session; ToString on a missing key throws
                    // NullReferenceException.
                    String app_id = Session["app_id"].ToString();
                    Session["applicationid_new"] = app_id;

                    DataTable dt = new DataTable();
                    DataTable dt_mb = new DataTable();
                    DataTable dtPins = new DataTable();

                    if (Convert.ToString(Session["dashboardtype"]) == "S")
                    {
                        dt = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + app_id + "'", "");
                        // TRIM(CONCAT(...)) joins the four khatedar name parts with spaces into
                        // name. This is the text later inserted as the only ddlKhatedar item.
                        dt_mb = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_boja", "ccode, application_id, boja_id, mut_type,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khata_no, usrno, to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date, sro_code, sro_name, doc_no, tenure_code, tenure_sub_code, tenure_name, bank_name, bank_outwardno, boja_area, boja_amt, bank_address, loan_details, file_path, remarks", "boja_id='" + app_id + "'", "");
                        // pincase is aliased to the Marathi header सर्व्हे नं. and the two areas
                        // to total_area and boja_area. These are the same column names that the
                        // grid and the insert loops read from dtSelectedPinsAll.
                        dtPins = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_boja_survey", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase as \"सर्व्हे नं.\",boja_t_area as total_area,boja_p_area as boja_area, boja_id, ccode", "boja_id='" + app_id + "'", "");
                    }
                    // dashboardtype RS reads the final tables and stores the pins in
                    // dtSelectedPinsAll straight away. Every value other than RS runs the else
                    // branch, which reads the *_draft tables instead.
                    if (Convert.ToString(Session["dashboardtype"]) == "RS")
                    {
                        dt = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email,mut_type, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + app_id + "'", "");
                        dt_mb = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_boja", "ccode, application_id, boja_id, mut_type,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khata_no, usrno, to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date, sro_code, sro_name, doc_no, tenure_code, tenure_sub_code, tenure_name, bank_name, bank_outwardno, boja_area, boja_amt, bank_address, loan_details, file_path, remarks", "boja_id='" + app_id + "'", "");
                        dtPins = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_boja_survey", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase as \"सर्व्हे नं.\",boja_t_area as total_area,boja_p_area as boja_area, boja_id, ccode", "boja_id='" + app_id + "'", "");
                        Session["dtSelectedPinsAll"] = dtPins;
                    }
                    else
                    {
                        dt = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application_draft", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email,mut_type, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + app_id + "'", "");
                        dt_mb = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_boja_Draft", "ccode, application_id, boja_id, mut_type,TRIM(CONCAT(khatedar_fname,' ',khatedar_mname,' ',khatedar_lname,' ',khatedar_topanname)) as name, khatedar_fname as fname, khatedar_mname as mname, khatedar_lname as lname, khatedar_topanname as topan_name, khata_no, usrno, to_char(loan_taken_date,'dd/MM/yyyy') as loan_taken_date, sro_code, sro_name, doc_no, tenure_code, tenure_sub_code, tenure_name, bank_name, bank_outwardno, boja_area, boja_amt, bank_address, loan_details, file_path, remarks", "boja_id='" + app_id + "'", "");
                        dtPins = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_boja_survey_draft ", "numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase as \"सर्व्हे नं.\",boja_t_area as total_area,boja_p_area as boja_area, boja_id, ccode", "boja_id='" + app_id + "'", "");
                    }
                    // The first application row fills and locks the applicant name boxes. Its
                    // mut_type becomes Session muttype, which chooses the radio button below and
                    // the document list built in bindDocList.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        txtApplicantFName.Text = dt.Rows[0]["applicant_fname"].ToString();
                        txtApplicantMName.Text = dt.Rows[0]["applicant_mname"].ToString();
                        txtApplicantLName.Text = dt.Rows[0]["applicant_lname"].ToString();
                        txtApplicantTopanName.Text = dt.Rows[0]["applicant_topanname"].ToString();

                        txtApplicantFName.Enabled = false;
                        txtApplicantMName.Enabled = false;
                        txtApplicantLName.Enabled = false;
                        txtApplicantTopanName.Enabled = false;

                        txtApplicantFNameEn.Text = dt.Rows[0]["applicant_fname_en"].ToString();
                        txtApplicantMNameEn.Text = dt.Rows[0]["applicant_mname_en"].ToString();
                        txtApplicantLNameEn.Text = dt.Rows[0]["applicant_lname_en"].ToString();
                        txtApplicantTopanNameEn.Text = dt.Rows[0]["applicant_topanname_en"].ToString();

                        Session["muttype"] = dt.Rows[0]["mut_type"].ToString();


                        txtApplicantMob.Text = dt.Rows[0]["applicant_mob"].ToString();
                        txtApplicantEmail.Text = dt.Rows[0]["applicant_email"].ToString();
                    }
                    if (dt_mb != null && dt_mb.Rows.Count > 0)
                    {
                        // An empty khata_no is shown as 0; any other value is copied as it is.
                        if (Convert.ToString(dt_mb.Rows[0]["khata_no"]) == "")
                        {
                            txtNavaneshodha.Text = "0";
                        }
                        else
                        {
                            txtNavaneshodha.Text = dt_mb.Rows[0]["khata_no"].ToString();
                        }
                        // This is inserted as a plain string, so its text and value are both the
                        // spaced name from the query. On save that value has no '#' and splits
                        // into one part: for example, "A B C D" gives fname "A B C D" and empty
                        // mname, lname and topan_name.
                        ddlKhatedar.Items.Insert(0, dt_mb.Rows[0]["name"].ToString());

                        txtBojaDate.Text = dt_mb.Rows[0]["loan_taken_date"].ToString();

                        txtBankName.Text = dt_mb.Rows[0]["bank_name"].ToString();
                        txtBankAdd.Text = dt_mb.Rows[0]["bank_address"].ToString();
                        txtBojAmt.Text = dt_mb.Rows[0]["boja_amt"].ToString();
                        txtOurwardNo.Text = dt_mb.Rows[0]["bank_outwardno"].ToString();
                        txtBojaDetails.Text = dt_mb.Rows[0]["loan_details"].ToString();
                        string d_code = Convert.ToString(Session["d_code"]);
                        string t_code = Convert.ToString(Session["t_code"]);
                        string v_code = Convert.ToString(Session["v_code"]);
                        string mut_Type = "";

                        // For muttype 2, the boja sub-types are loaded from the web service for
                        // this district, taluka and village, and the boja radio button is checked
                        // while the gahan khat section is hidden.
                        if (Convert.ToString(Session["muttype"]) == "2")
                        {
                            rdoBoja.Checked = true;
                            rdoGahankhat.Checked = false;
                            mut_Type = "2";
                            EfPdeWService.IxdaVoPdeClient client1 = new EfPdeWService.IxdaVoPdeClient();
                            divGahankhat.Visible = false;
                            DataSet dsBojaType = client1.GetEferfarMasters(d_code, t_code, v_code, mut_Type, "", "", "", "");
                            Session["dsBojaType"] = dsBojaType;
                            ddlBojaType.DataTextField = "other_rights_sub_name";
                            ddlBojaType.DataValueField = "other_rights_sub_code";
                            ddlBojaType.DataSource = dsBojaType;
                            ddlBojaType.DataBind();
                            // The saved sub-type name is placed first with value 0, not with its
                            // stored tenure_sub_code. Saving without picking again therefore
                            // writes 0 as tenure_sub_code.
                            ddlBojaType.Items.Insert(0, new ListItem(dt_mb.Rows[0]["tenure_name"].ToString(), "0"));
                            ddlBojaType.Enabled = true;
                        }
                        else if (Convert.ToString(Session["muttype"]) == "39")
                        {
                            // For muttype 39, the sub-registrar offices of the session district
                            // are loaded by joining sromaster to m_district_census on jdrcode,
                            // ordered by srocode. The saved SRO name is shown first with value 0,
                            // and the boja type list is disabled with only its placeholder.
                            rdoGahankhat.Checked = true;
                            rdoBoja.Checked = false;
                            mut_Type = "39";

                            divGahankhat.Visible = true;
                            DataSet dsSro = objcon.funReturnDataSet
                            ("pdedb_lr", "rcis_uni.sromaster as a join rcis_uni.m_district_census as b on a.jdrcode=b.jdrcode", "srocode,sromname,a.jdrcode", "b.district_code='" + d_code + "'", "a.srocode");
                            Session["dsSROList"] = dsSro;


                            ddlSRONames.DataTextField = "sromname";
                            ddlSRONames.DataValueField = "srocode";
                            ddlSRONames.DataSource = dsSro;
                            ddlSRONames.DataBind();
                            ddlSRONames.Items.Insert(0, new ListItem(dt_mb.Rows[0]["sro_name"].ToString(), "0"));
                            ddlBojaType.Items.Insert(0, new ListItem("---निवडा---", "0"));

                            ddlBojaType.Enabled = false;

                            txtDocNo.Text = dt_mb.Rows[0]["doc_no"].ToString();
                        }
                    }


                    // A unit column is added to every reloaded pin row with a fixed unit text.
                    // This matches the एकक column that btnAddSurvey_Click fills from the area
                    // service.
                    dtPins.Columns.Add("एकक");

                    if (dtPins != null && dtPins.Rows.Count > 0)
                    {
                        foreach (DataRow drw in dtPins.Rows)
                        {
                            drw["एकक"] = "हे.आर.चौ.मी.";
                        }

                        // ToTable(true, ...) keeps only the listed columns and drops duplicate
                        // rows, so identical survey rows show once in the grid while
                        // dtSelectedPinsAll keeps them all.
                        gdvSelectedPins.DataSource = dtPins.DefaultView.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "total_area", "boja_area", "एकक");
                        gdvSelectedPins.DataBind();
                        PanelgdvSelectedPins.Visible = true;

                        // Stored so that btnNext2_Click, btnSaveBoja_Click and the grid edit
                        // handlers work on exactly these rows.
                        Session["dtSelectedPinsAll"] = dtPins;
                    }
                    // In reopen mode the edit panel replaces the upload panel and lists the PDFs
                    // already on disk for this application id.
                    PanelUploadDocs.Visible = false;
                    PanelEditDocs.Visible = true;
                    dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
                    if (dtFiles != null && dtFiles.Rows.Count > 0)
                    {
                        gdvFiles.DataSource = dtFiles;
                        gdvFiles.DataBind();
                    }
                    Session["dtFiles"] = dtFiles;
                    // bindDocList must run after Session dtFiles is set, because it reads the file
                    // list from session to drop the document types already uploaded.
                    bindDocList();
                    // The delete row command sets tab4 to 4 before redirecting back here, so the
                    // reloaded page jumps straight to the documents step.
                    if (Convert.ToInt32(Session["tab4"]) == 4)
                    {
                        ClientScript.RegisterStartupScript(GetType(), "Popup", "btnNextClick2();", true);
                    }
                }

                Session["pageVal"] = 1;
            }
        }

        /// <summary>
        /// Builds ddlDocSelect from the m_docs rows for the current muttype and removes every type
        /// whose doc_name_mr equals the filename part of an uploaded file, then adds the
        /// placeholder at index 0. Example: if m_docs lists three types and one uploaded file's
        /// third #-part matches one doc_name_mr, the list shows the placeholder plus two entries.
        /// </summary>
        protected void bindDocList()
        {
            dt_doclist = objcon.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + Convert.ToString(Session["muttype"]) + "'", "");
            if (dt_docbind.Columns.Count <= 0)
            {
                dt_docbind.Columns.Add("doc_id");
                dt_docbind.Columns.Add("doc_name_mr");
            }
            // Reads the file list from session rather than from the field, so it also sees files
            // found on an earlier request.
            dtFiles = (DataTable)Session["dtFiles"];
            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                for (int i = 0; i < dtFiles.Rows.Count; i++)
                {
                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {

                        // DataTable.Select returns an array of the matching rows, so removing
                        // those rows from the table while iterating the array is allowed.
                        foreach (DataRow drw in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[i]["filename"] + "'"))
                            dt_doclist.Rows.Remove(drw);
                    }

                    // Rebinding happens inside the loop, once per uploaded file; only the last
                    // pass, after all removals, decides what the user sees.
                    ddlDocSelect.DataSource = dt_doclist;
                    Session["dt_docbind"] = dt_doclist;
                    ddlDocSelect.Items.Clear();
                    ddlDocSelect.DataTextField = "doc_name_mr";
                    ddlDocSelect.DataValueField = "doc_id";
                    ddlDocSelect.DataBind();
                    // Inserted as a plain string, so the placeholder's value is its own text.
                    // ddlDocSelect_SelectedIndexChanged then gets 0 from TryParse when the
                    // placeholder is chosen.
                    ddlDocSelect.Items.Insert(0, "---निवडा---");
                }
            }
            else
            {
                // With no uploaded files, the full document list for the muttype is bound.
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
        /// Collects every PDF under drive\PDE UPLOADS\ and all its subfolders whose name starts
        /// with tokenID followed by '#', and loads each file's bytes. It returns them in dtFiles as
        /// the file, filename and filepath columns, and also saves that table to Session dtFiles.
        /// </summary>
        protected DataSet searchFiles(String tokenID)
        {

            DataSet ds = new DataSet();

            // Example: tokenID 123 gives the pattern 123#*.pdf. This matches 123#1#Doc#scan.pdf
            // but not 1234#1#Doc#scan.pdf, because the '#' must come straight after the id.
            String pattern = tokenID + "#*.pdf";
            String dirPath = drive + "\\PDE UPLOADS\\";
            _FileName = Directory.GetFiles(dirPath, pattern, SearchOption.AllDirectories);
            byte[] imgBytes = null;
            List<byte[]> lstImgBytes = new List<byte[]>();
            foreach (string str in _FileName)
            {
                FileStream fs;
                BinaryReader br;
                long numBytes;
                // Each file is read whole into memory, and its bytes stay in the table and in
                // session so the Select row command can stream them later without touching the
                // disk.
                fs = new FileStream(str, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
                numBytes = new FileInfo(str).Length;
                imgBytes = br.ReadBytes((int)numBytes);
                fs.Close();
                fs.Dispose();
                br.Close();
                lstImgBytes.Add(imgBytes);
            }

            dtFiles.Columns.Add("file");
            dtFiles.Columns.Add("filename");
            dtFiles.Columns.Add("filepath");
            // The file column is typed as byte[] so that the Select command can cast the cell
            // straight back to a byte array.
            dtFiles.Columns["file"].DataType = typeof(Byte[]);
            dtFiles.Columns["filename"].DataType = typeof(String);
            dtFiles.Columns["filepath"].DataType = typeof(String);
            for (int i = 0; i < lstImgBytes.Count; i++)
            {
                DataRow dr = dtFiles.NewRow();
                dr["file"] = lstImgBytes[i];
                // The split runs over the full path. Example: for …\123_X\123#1#Doc#scan.pdf the
                // parts are the path ending in 123, then 1, Doc and scan.pdf, so index 2 is the
                // document label written at upload time.
                String fileName = _FileName[i].Split(new char[] { '#' })[2];
                dr["filename"] = fileName;
                dr["filepath"] = _FileName[i];
                dtFiles.Rows.Add(dr);
            }
            Session["dtFiles"] = dtFiles;

            ds.Tables.Add(dtFiles);
            return ds;
        }

        protected void txtAge_TextChanged(object sender, EventArgs e)
        {
           
        }
        #endregion

        #region BTN_Upload for Edit Mode
        /// <summary>
        /// Rescans the disk for this application's PDFs, rebinds the file grid and the document
        /// list, and switches to the edit panel. This runs on a postback, where Page_Load does not
        /// call searchFiles, so this request's dtFiles field still has no columns and searchFiles
        /// can add them.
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
            chkBoxAccept.Enabled = true;
            chkBoxReject.Enabled = true;
        }
        #endregion 

        #region Doc_Select
        /// <summary>
        /// Keeps the chosen document type in session. A non-numeric value, such as the placeholder,
        /// is stored as 0.
        /// </summary>
        protected void ddlDocSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            int ddlvalue; int.TryParse(ddlDocSelect.SelectedValue, out ddlvalue);
            Session["ddlvalue"] = ddlvalue;
            string ddlitem = Convert.ToString(ddlDocSelect.SelectedItem);
            Session["ddlitem"] = ddlitem;


        }
        #endregion

        #region Grid_Events
        
        protected void gdvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Handles the Select, Delete and Upload commands. Each one uses CommandArgument as a row
        /// index into Session dtFiles, so the grid rows must be in the same order as that table.
        /// </summary>
        protected void gdvFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
              if (e.CommandName == "Select")
            {
                int rowindex = Convert.ToInt32(e.CommandArgument);
                DataTable dt = (DataTable)Session["dtFiles"];
                file = (Byte[])dt.Rows[rowindex]["file"];
               
                
                
                    string strContentType = "application/pdf";
                    // The response is cleared and replaced with the PDF bytes, shown inline.
                    // Response.End stops the page so that no HTML follows the file.
                    Response.Buffer = true;
                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.ContentType = strContentType;
                    // Example: a filename of Doc gives a suggested download name of
                    // Application_Doc.pdf.
                    Response.AddHeader("content-disposition", "inline; filename=Application_" + Convert.ToString(dt.Rows[rowindex]["filename"]) + ".pdf");
                    Response.BinaryWrite(file);
                    Response.Flush();
                    Response.End();

            }
            else if (e.CommandName == "Delete")
            {
                int rowindex = Convert.ToInt32(e.CommandArgument);
                string FullPath = string.Empty;
                DataTable dt = (DataTable)Session["dtFiles"];

                // Set before the redirect so that the reloaded page opens on the documents step
                // (see Page_Load).
                Session["tab4"] = 4; 

                filepath = Convert.ToString(dt.Rows[rowindex]["filepath"]);
                // The file is removed from disk, and Response.Redirect reloads the page as a GET.
                // Page_Load then rescans the folder, so the grid no longer lists the deleted file.
                File.Delete(filepath);
                Response.Redirect(Request.Url.AbsoluteUri);
                if (FullPath == string.Empty)
                {
                    FullPath = filepath;
                }
                else
                {
                    FullPath = FullPath + "#" + filepath;
                }

                Session["delfullpath"] = FullPath;

            }
            else if (e.CommandName == "Upload")
            {
                Button btnUpload = e.CommandSource as Button;
                Response.Write(btnUpload.Parent.Parent.GetType().ToString());

                // Replaces one stored PDF. The row's old file is deleted and the new upload saved,
                // but only when form is 1, the row's FileUpload has a file, the application folder
                // already exists and the extension is .pdf.
                int rowindex = Convert.ToInt32(e.CommandArgument);
                DataTable dt = (DataTable)Session["dtFiles"];
                filepath = Convert.ToString(dt.Rows[rowindex]["filepath"]);

                if (Convert.ToInt32(Session["form"]) == 1)
                {
                    FileUpload fileload = (gdvFiles.Rows[rowindex].FindControl("gdvFileUpload") as FileUpload);
                    applicationid = Convert.ToInt64(Session["app_id"]);
                    if (fileload.HasFile)
                    {
                        string tempPath = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + Convert.ToString(Session["mutname"]);
                        if (Directory.Exists(tempPath))
                        {
                            string filename = Path.GetFileName(fileload.PostedFile.FileName);
                            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filename);
                            string extn = Path.GetExtension(filename).ToLower();

                            if (extn == ".pdf")
                            {
                                File.Delete(filepath);
                                // The new name keeps the old document label as its third #-part,
                                // so searchFiles still lists it under the same label. Example:
                                // uploading new.pdf over a row labelled Doc for id 123 saves
                                // 123#new#Doc#new.pdf.
                                fileload.SaveAs(tempPath + "\\" + applicationid + "#" + fileNameWithoutExtension + "#" + Convert.ToString(dt.Rows[rowindex]["filename"]) + "#" + fileNameWithoutExtension + extn);
                                return;
                            }
                            else
                            {
                                // A non-PDF upload leaves the old file untouched and only shows a
                                // message.
                                string Popup = "Only .pdf files are allowed";
                                ClientScript.RegisterStartupScript(GetType(), "Popup", "ShowSuccessMesage('" + Popup + "');", true);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs for the header, data and footer rows alike, so cells 2 and 4 are hidden in every
        /// row, including the header.
        /// </summary>
        protected void gdvFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[2].Visible = false;
        }
        #endregion
        #region BTN_NEXT_1 
        /// <summary>
        /// Step 1 save. In one transaction it removes any draft application and draft status rows
        /// for the id, inserts the applicant details into pde_application_draft, then tells the
        /// client to advance and remember the id. A new id comes from funReturnApplnId unless form
        /// is 1.
        /// </summary>
        protected void btnNext1_Click(object sender, EventArgs e)
        {

            try
            {
                // The connection string named Linkage Connection String1 must exist in config. A
                // missing entry throws inside the outer try and shows the System Error popup.
                string pgConnString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();

                using (DbConnection conn = new NpgsqlConnection(pgConnString))
                {
                    conn.Open();
                    // Every statement below shares this transaction through cmd, so the deletes
                    // and the insert either all land or none do.
                    var tx = conn.BeginTransaction();
                    try
                    {
                        var cmd = conn.CreateCommand();
                        try
                        {

                            cmd.Transaction = tx;
                            cmd.CommandType = CommandType.Text;

                            try
                            {

                                if (Convert.ToInt32(Session["form"]) == 1)
                                {
                                    this.applicationid = Convert.ToInt64(Session["app_id"]);
                                }
                                else
                                {
                                    this.applicationid = objcon.funReturnApplnId();
                                    // Stored so that the later steps (upload, btnNext2, btnNext3,
                                    // preview and final save) reuse this id when form is not 1.
                                    Session["applicationid"] = applicationid;
                                }
                                //Safe Delete Unwanted Data
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + Convert.ToInt64(applicationid), ref cmd);
                                // This delete and the one above make the step repeatable: pressing
                                // Next again for the same id replaces the draft rows instead of
                                // adding duplicates.
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + Convert.ToInt64(applicationid), ref cmd);
                                // application_date is written as MM/dd/yyyy text. Free-text fields
                                // go through SqlText to double their single quotes, while the
                                // session values are placed in the statement as they are.
                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_draft", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name",
                        " '" + Session["username"] + "', " + Convert.ToInt64(applicationid) + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + System.DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "'", ref cmd);

                                // The commit happens before the client scripts are registered, so
                                // the success popup appears only once the rows are saved.
                                tx.Commit();
                                string popup = "आपला अर्ज मसुदा म्हणून जतन केला आहे./Application Saved As Draft.अर्ज क्रमांक/Application Id is " + Convert.ToInt64(applicationid);
                               ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('" + popup + "');", true);
                                // setApplnID receives the numeric id, so the browser side knows
                                // the application number.
                                ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "btnNextClick();setApplnID(" + applicationid + ");", true);

                            }
                            catch (Exception ex)
                            {
                                // On failure the transaction is rolled back and an error popup is
                                // built from ex.Message. Both kinds of quote in the message are
                                // replaced by spaces so it can sit inside the quoted script
                                // argument.
                                tx.Rollback();
                                string popup = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));

                               ScriptManager.RegisterStartupScript((sender as Control), GetType(), "Popup", "ShowErrorMesage('" + popup + "');setTab('tab1','tab2');", true);
                            }
                            
                            
                        }
                        finally
                        {
                            if (cmd != null)
                                ((IDisposable)cmd).Dispose();
                        }
                    }
                    finally
                    {
                        if (tx != null)
                            ((IDisposable)tx).Dispose();
                    }
                    conn.Close();
                }


            }
            catch (Exception ex)
            {
                // Catches failures outside the inner transaction block, such as opening the
                // connection or reading the connection string.
                string popup = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));

                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + popup + "');", true);
            }
        }
        #endregion

        #region Browsing and File 
        /// <summary>
        /// Uploads the two fixed document slots, FileUpload1 labelled by lblDoc1 and FileUpload3
        /// labelled by lblDoc3. It records each chosen file name in session, or the text File not
        /// uploaded, then moves the client on to the next step.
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
            if (FileUpload1.HasFile)
            {
                string filename1 = Path.GetFileName(FileUpload1.PostedFile.FileName);
                Session["filename1"] = filename1;

            }
            else
            {
                Session["filename1"] = "File not uploaded";
            }
            if (FileUpload3.HasFile)
            {
                string filename2 = Path.GetFileName(FileUpload3.PostedFile.FileName);
                Session["filename2"] = filename2;
            }
            else
            {
                Session["filename2"] = "File not uploaded";
            }
            // Called in this order, so FileUpload1 gets fileNo 1 and FileUpload3 gets the next
            // number. If the first slot is empty or not a PDF, the second slot gets 1.
            FilebtnClick(FileUpload1, StatusLabel1, lblDoc1);
            FilebtnClick(FileUpload3, StatusLabel3, lblDoc3);

            chkBoxAccept.Enabled = true;
            chkBoxReject.Enabled = true;
                        
            ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "btnNextClick2();", true);
        }
        /// <summary>
        /// Saves one posted PDF into drive\PDE UPLOADS\district\taluka\village\id_mutname, creating
        /// the folder when needed, and reports the result in the given status label.
        /// </summary>
        public void FilebtnClick(FileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            applicationid = Convert.ToInt32(Session["form"]) == 1 ? Convert.ToInt64(Session["app_id"]) : Convert.ToInt64(Session["applicationid"]);
            string sMutName = Convert.ToString(Session["mutname"]);

            string sFolderPath;
            sFolderPath = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + sMutName;

            // CreateDirectory does nothing when the folder already exists, and it runs even when
            // no file was posted.
            Directory.CreateDirectory(sFolderPath);
            
            if (filecontrol.HasFile)
            {
                try
                {
                        string filename = Path.GetFileName(filecontrol.PostedFile.FileName);
                        string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filename);
                    string extn = Path.GetExtension(filename).ToLower();
                        if (extn == ".pdf")
                        {
                            fileNo++;

                        // The name is id#fileNo#document label#original name. Example: id 123,
                        // fileNo 1, label Doc and upload scan.pdf save 123#1#Doc#scan.pdf, which
                        // searchFiles later lists as Doc.
                        filecontrol.SaveAs(sFolderPath + "\\" + applicationid + "#" + fileNo + "#" + lblDoc.Text + "#" + fileNameWithoutExtension + extn);

                            statuslbl.Text = filename + " फाइल अपलोड झाली";
                            statuslbl.ForeColor = Color.Black;
                            statuslbl.Visible = true;
                            // After a successful save the shared upload button is disabled, and it
                            // stays disabled through view state on later postbacks.
                            btnUpload.Enabled = false;
                        }
                        else
                        {
                            string Popup = "Only .pdf files are allowed";
                            ClientScript.RegisterStartupScript(GetType(), "Popup", "ShowSuccessMesage('" + Popup + "');", true);
                        }
                }

                catch (Exception ex)
                {
                    // A save error is shown in this slot's status label and does not stop the
                    // other slot from being processed.
                    statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + ex.Message;

                }
            }

            
        }
        /// <summary>
        /// Looks up holders through the web service, passing the B flag in both cases. A
        /// whole-number entry is treated as a khata number (GetSubServeyByKhataNo) and anything
        /// else as a name (GetSubServeyByName). Both results fill ddlKhatedar; a khata search also
        /// fills the owner grid and Session dtPins.
        /// </summary>
        protected void BtnSearchKhatedar_Click(object sender, EventArgs e)
        {
            Int32 iK;
            DataSet ds = new DataSet();
            string strNavaneshodha = txtNavaneshodha.Text.Trim();
            string dcode = Session["d_code"].ToString();
            string tcode = Session["t_code"].ToString();
            string vcode = Session["v_code"].ToString();
            EfPdeWService.IxdaVoPdeClient client = new EfPdeWService.IxdaVoPdeClient();

            // Example: 45 parses and searches by khata, while 45A or a name fails TryParse and
            // searches by name.
            if (Int32.TryParse(txtNavaneshodha.Text.Trim(), out iK))
            {
                ds = client.GetSubServeyByKhataNo(dcode, tcode, vcode, iK, "B", "", "", "", "");
                ddlKhatedar.Enabled = false;
                lblSelectKhatedar.Visible = false;
                // A khata returning more than one row shows divBojatype; the test below also shows
                // it for any non-empty result.
                int rowCnt = ds.Tables[0].Rows.Count;
                if (rowCnt > 1)
                {
                    divBojatype.Visible = true;
                }
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        divBojatype.Visible = true;

                        // The service rows are copied into a table with Marathi headers for the
                        // grid plus the raw pin parts, because the later handlers read both by
                        // these exact column names.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("खाता क्रमांक");
                        dt.Columns.Add("प्रथम नाव");
                        dt.Columns.Add("वडील/पतीचे नाव");
                        dt.Columns.Add("आडनाव");
                        dt.Columns.Add("टोपण नाव");
                        dt.Columns.Add("सर्व्हे नं.");

                        dt.Columns.Add("pin");
                        dt.Columns.Add("pin1");
                        dt.Columns.Add("pin2");
                        dt.Columns.Add("pin3");
                        dt.Columns.Add("pin4");
                        dt.Columns.Add("pin5");
                        dt.Columns.Add("pin6");
                        dt.Columns.Add("pin7");
                        dt.Columns.Add("pin8");

                        foreach (DataRow row2 in ds.Tables[0].Rows)
                        {

                            DataRow newdr = dt.NewRow();
                            newdr["खाता क्रमांक"] = row2["khata_no"].ToString();
                            newdr["प्रथम नाव"] = row2["fname"].ToString();
                            newdr["वडील/पतीचे नाव"] = row2["mname"].ToString();
                            newdr["आडनाव"] = row2["lname"].ToString();
                            newdr["टोपण नाव"] = row2["topan_name"].ToString();
                            newdr["सर्व्हे नं."] = row2["pincase"].ToString();
                            
                            newdr["pin"] = row2["pin"].ToString();
                            newdr["pin1"] = row2["pin1"].ToString();
                            newdr["pin2"] = row2["pin2"].ToString();
                            newdr["pin3"] = row2["pin3"].ToString();
                            newdr["pin4"] = row2["pin4"].ToString();
                            newdr["pin5"] = row2["pin5"].ToString();
                            newdr["pin6"] = row2["pin6"].ToString();
                            newdr["pin7"] = row2["pin7"].ToString();
                            newdr["pin8"] = row2["pin8"].ToString();

                            dt.Rows.Add(newdr);
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {

                            // The grid shows one row per distinct owner and khata, while Session
                            // dtPins keeps every survey row for those owners.
                            gdvKhatedarNos.DataSource = dt.DefaultView.ToTable(true, "खाता क्रमांक", "प्रथम नाव", "वडील/पतीचे नाव", "आडनाव", "टोपण नाव");
                            gdvKhatedarNos.DataBind();

                            lblOwnerKhataNo.Visible = true;
                            PanelgdvKhatedarNos.Visible = true;
                            Session["dtPins"] = dt;
                        }
                    }
                }
                // Clears any survey grid shown earlier, so choices from a previous search are not
                // carried over.
                gdvKhatedarPin.DataSource = null;
                gdvKhatedarPin.DataBind();
                PanelgdvKhatedarPin.Visible = false;
                ddlKhatedar.Visible = false;
                lblKhatedarName.Visible = false;
                lblSelectKhatedar.Visible = false;
            }
            else
            {
                ds = client.GetSubServeyByName(dcode, tcode, vcode, strNavaneshodha, "B", "", "", "", "");
                ddlKhatedar.Visible = true;
                lblSelectKhatedar.Visible = true;
                divBojatype.Visible = false;
            }
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // service_isdone arrives as a value whose text is compared. The text False shows a
                // retry message and leaves ddlKhatedar unbound.
                if (ds.Tables[0].Rows[0]["service_isdone"].ToString() == "False")
                {
                    string Popup = "कृपया पुन्हा प्रयत्न करा/Please try again";
                    ScriptManager.RegisterStartupScript((sender as Control), GetType(), "Popup", "ShowSuccessMesage('" + Popup + "');", true);
                }

                else
                {
                    DataTable dtt;
                    dtt = ds.Tables[0].DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name");
                    // This expression column joins the four name parts with '#'. Example: fname A,
                    // mname B, lname C and an empty topan_name give A#B#C#, which the save
                    // handlers split into four parts.
                    dtt.Columns.Add(new DataColumn("fullname", System.Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));
                    if (dtt.Rows.Count > 0)
                    {
                        // DataTextField is name and DataValueField is the # form. The placeholder
                        // inserted at index 0 has its own text as its value, and the save handlers
                        // test for that text to choose between a single holder and the grid
                        // selection.
                        ddlKhatedar.DataSource = dtt;
                        ddlKhatedar.DataTextField = "name";
                        ddlKhatedar.DataValueField = "fullname";
                        ddlKhatedar.DataBind();
                        ddlKhatedar.Items.Insert(0, "---निवडा---");
                        ddlKhatedar.Enabled = true;
                    }
                    // The full result, not the distinct names, is kept so that
                    // ddlKhatedar_SelectedIndexChanged can filter it.
                    Session["dsnames"] = ds;
                }
            }
            else
            {
                // With no rows, the dropdown is emptied and a not-found message is shown through
                // UpdatePanel1.
                ddlKhatedar.Items.Clear();
                string Popup = "सदर नावाचा/खाता चा खातेदार  उपलब्ध नाही";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + Popup + "');", true);
            }
        }
        /// <summary>
        /// Shows the owner grid for the picked name by filtering Session dsnames to the rows whose
        /// name equals the selected text. Those rows are stored as Session dtPins for the checkbox
        /// and survey steps.
        /// </summary>
        protected void ddlKhatedar_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblKhatedarName.Visible = true;
            lblKhatedarName.Text = "नाव : - " + ddlKhatedar.SelectedItem;
            DataSet ds = (DataSet)Session["dsnames"];
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("खाता क्रमांक");
                    dt.Columns.Add("प्रथम नाव");
                    dt.Columns.Add("वडील/पतीचे नाव");
                    dt.Columns.Add("आडनाव");
                    dt.Columns.Add("टोपण नाव");
                    dt.Columns.Add("सर्व्हे नं.");
                    dt.Columns.Add("pin");
                    dt.Columns.Add("pin1");
                    dt.Columns.Add("pin2");
                    dt.Columns.Add("pin3");
                    dt.Columns.Add("pin4");
                    dt.Columns.Add("pin5");
                    dt.Columns.Add("pin6");
                    dt.Columns.Add("pin7");
                    dt.Columns.Add("pin8");
                    // The filter matches on the name column, so several khata rows for the same
                    // name all come through.
                    foreach (DataRow row1 in ds.Tables[0].Select("name = '" + ddlKhatedar.SelectedItem.Text.ToString()+ "'"))
                    {

                        DataRow newdr = dt.NewRow();
                        newdr["खाता क्रमांक"] = row1["khata_no"].ToString();
                        newdr["प्रथम नाव"] = row1["fname"].ToString();
                        newdr["वडील/पतीचे नाव"] = row1["mname"].ToString();
                        newdr["आडनाव"] = row1["lname"].ToString();
                        newdr["टोपण नाव"] = row1["topan_name"].ToString();
                        newdr["सर्व्हे नं."] = row1["pincase"].ToString();
                        newdr["pin"] = row1["pin"].ToString();
                        newdr["pin1"] = row1["pin1"].ToString();
                        newdr["pin2"] = row1["pin2"].ToString();
                        newdr["pin3"] = row1["pin3"].ToString();
                        newdr["pin4"] = row1["pin4"].ToString();
                        newdr["pin5"] = row1["pin5"].ToString();
                        newdr["pin6"] = row1["pin6"].ToString();
                        newdr["pin7"] = row1["pin7"].ToString();
                        newdr["pin8"] = row1["pin8"].ToString();
                        dt.Rows.Add(newdr);
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {

                        gdvKhatedarNos.DataSource = dt.DefaultView.ToTable(true, "खाता क्रमांक", "प्रथम नाव", "वडील/पतीचे नाव", "आडनाव", "टोपण नाव");
                        gdvKhatedarNos.DataBind();

                        PanelgdvKhatedarNos.Visible = true;
                        Session["dtPins"] = dt;
                    }
                }
            }
            gdvKhatedarPin.DataSource = null;
            gdvKhatedarPin.DataBind();
            PanelgdvKhatedarPin.Visible = false;

            lblOwnerKhataNo.Visible = true;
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

        public void clearWarasNamesTextbox() { }

        public void enableWarasNamesTextbox() { }

        public void disableWarasNamesTextbox() { }

        /// <summary>
        /// Opens frm_Receipt.aspx for Session applicationid in a new window. Convert.ToInt64 turns
        /// a missing session value into 0, and the script string carries its own script tags
        /// because addScriptTags is not passed.
        /// </summary>
        protected void btnGenerateReceipt_Click(object sender, EventArgs e)
        {
            
            string appid = Convert.ToInt64(Session["applicationid"]).ToString();
            ClientScript.RegisterStartupScript(GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_Receipt.aspx?id= " + appid));

        }
        /// <summary>
        /// Same as the receipt button, but opens frm_IkrarAppln.aspx.
        /// </summary>
        protected void btnGenerateAppln_Click(object sender, EventArgs e)
        {
            string appid = Convert.ToInt64(Session["applicationid"]).ToString();
            ClientScript.RegisterStartupScript(GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_IkrarAppln.aspx?id= " + appid));
        }
        protected void btnExit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds Session dtSelectedNames from the checked rows of gdvKhatedarNos. Name and khata
        /// come from row i of the distinct owner table, and the survey and pin parts from row i of
        /// dtPins. It then shows the survey grid and the joined names.
        /// </summary>
        protected void chkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            DataTable dtPins = (DataTable)Session["dtPins"];
            // Clone copies the column layout of dtPins without its rows, so the selected table has
            // the same column names as the source.
            DataTable dtSelectedNames = dtPins.Clone();
            DataTable dtNames = dtPins.DefaultView.ToTable(true, "खाता क्रमांक", "प्रथम नाव", "वडील/पतीचे नाव", "आडनाव", "टोपण नाव");
            string name = "";
            // Grid row i maps to dtNames row i because the grid was bound to the same distinct
            // projection of dtPins, in the same order.
            for (int i = 0; i < gdvKhatedarNos.Rows.Count; i++)
            {
                CheckBox chkSelect = (CheckBox)gdvKhatedarNos.Rows[i].FindControl("chkBoxSelect");
                if (chkSelect.Checked == true)
                {
                    DataRow dr1 = dtSelectedNames.NewRow();
                    dr1["खाता क्रमांक"] = Convert.ToString(dtNames.Rows[i]["खाता क्रमांक"]);
                    dr1["प्रथम नाव"] = dtNames.Rows[i]["प्रथम नाव"].ToString();
                    dr1["वडील/पतीचे नाव"] = dtNames.Rows[i]["वडील/पतीचे नाव"].ToString();
                    dr1["आडनाव"] = dtNames.Rows[i]["आडनाव"].ToString();
                    dr1["टोपण नाव"] = dtNames.Rows[i]["टोपण नाव"].ToString();
                    dr1["सर्व्हे नं."] = dtPins.Rows[i]["सर्व्हे नं."].ToString();
                    dr1["pin"] = dtPins.Rows[i]["pin"].ToString();
                    dr1["pin1"] = dtPins.Rows[i]["pin1"].ToString();
                    dr1["pin2"] = dtPins.Rows[i]["pin2"].ToString();
                    dr1["pin3"] = dtPins.Rows[i]["pin3"].ToString();
                    dr1["pin4"] = dtPins.Rows[i]["pin4"].ToString();
                    dr1["pin5"] = dtPins.Rows[i]["pin5"].ToString();
                    dr1["pin6"] = dtPins.Rows[i]["pin6"].ToString();
                    dr1["pin7"] = dtPins.Rows[i]["pin7"].ToString();
                    dr1["pin8"] = dtPins.Rows[i]["pin8"].ToString();

                    dtSelectedNames.Rows.Add(dr1);
                }
                // Stored on each pass of the loop; the value left after the loop holds every
                // checked row.
                Session["dtSelectedNames"] = dtSelectedNames;
            }
            if (dtSelectedNames.Rows.Count > 0)
            {
                foreach (DataRow row in dtSelectedNames.Rows)
                {
                    // Each name becomes f#m#l#t followed by a comma. Example: two rows give
                    // A#B#C#D,E#F#G#H, which the label shows as A B C D,E F G H after the '#'
                    // characters become spaces and the trailing comma is trimmed.
                    name = name + Convert.ToString(row["प्रथम नाव"]) + "#" + Convert.ToString(row["वडील/पतीचे नाव"]) + "#" + Convert.ToString(row["आडनाव"]) + "#" + Convert.ToString(row["टोपण नाव"]) + ",";
                }
            }
            if (dtSelectedNames.Rows.Count > 0)
            {
                // The survey grid lists every distinct survey number in dtPins, not only those of
                // the checked owners.
                gdvKhatedarPin.DataSource = dtPins.DefaultView.ToTable(true, "सर्व्हे नं.");
                gdvKhatedarPin.DataBind();
                PanelgdvKhatedarPin.Visible = true;
                lblKhataSurveynos.Visible = true;
                btnAddSurvey.Visible = true;
            }
            else
            {
                gdvKhatedarPin.DataSource = null;
                gdvKhatedarPin.DataBind();
                PanelgdvKhatedarPin.Visible = true;
                lblKhataSurveynos.Visible = true;
                btnAddSurvey.Visible = true;
            }
            lblKhataSurveynos.Visible = true;
            btnAddSurvey.Visible = true;
            lblKhatedarStr.Text = name.Replace('#', ' ').TrimEnd(',');
            lblKhatedarStr.Visible = true;
            lblSelectKhatedarNames.Visible = true;
        }

        /// <summary>
        /// Header checkbox. When checked, it lists every owner's name and every survey number; when
        /// cleared, it unticks each row checkbox and empties the survey grid. It does not change
        /// Session dtSelectedNames.
        /// </summary>
        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Session keys are matched without regard to case, so dtpins reads the table stored as
            // dtPins.
            DataTable dtPins = (DataTable)Session["dtpins"];
            DataTable dtNames = dtPins.DefaultView.ToTable(true, "खाता क्रमांक", "प्रथम नाव", "वडील/पतीचे नाव", "आडनाव", "टोपण नाव");
            string name = "";
            CheckBox chkBoxSelectAll = (CheckBox)gdvKhatedarNos.HeaderRow.FindControl("chkBoxSelectAll");
            if (chkBoxSelectAll.Checked == true)
            {
                foreach (DataRow row in dtNames.Rows)
                {
                    name = name + Convert.ToString(row["प्रथम नाव"]) + "#" + Convert.ToString(row["वडील/पतीचे नाव"]) + "#" + Convert.ToString(row["आडनाव"]) + "#" + Convert.ToString(row["टोपण नाव"]) + ",";
                }
                gdvKhatedarPin.DataSource = dtPins.DefaultView.ToTable(true, "सर्व्हे नं.");
                gdvKhatedarPin.DataBind();
                PanelgdvKhatedarPin.Visible = true;
                lblKhataSurveynos.Visible = true;
                btnAddSurvey.Visible = true;
            }
            else
            {
                for (int i = 0; i < gdvKhatedarNos.Rows.Count; i++)
                {
                    CheckBox chkSelect = (CheckBox)gdvKhatedarNos.Rows[i].FindControl("chkBoxSelect");
                    chkSelect.Checked = false;
                }
                gdvKhatedarPin.DataSource = null;
                gdvKhatedarPin.DataBind();
                PanelgdvKhatedarPin.Visible = true;
                lblKhataSurveynos.Visible = true;
                btnAddSurvey.Visible = true;
            }
            lblKhataSurveynos.Visible = true;
            btnAddSurvey.Visible = true;
            lblKhatedarStr.Text = name.Replace('#', ' ').TrimEnd(',');
            lblKhatedarStr.Visible = true;
        }

        protected void chkBoxSelect_CheckedChanged1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Takes the selected owner's name from cells 3 to 6 of gdvKhatedarNos and shows all survey
        /// numbers from Session dtpins. GridView renders an empty cell as &amp;nbsp;, which
        /// HtmlDecode turns into a non-breaking space rather than an empty string.
        /// </summary>
        protected void gdvKhatedarPins_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)Session["dtpins"];
            string name = "";
            String FirstName = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[3].Text);
            String MidName = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[4].Text);
            String LastName = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[5].Text);
            String NickName = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[6].Text);
            // The name ends in '#', which becomes a trailing space; TrimEnd(',') removes nothing
            // here.
            name = FirstName + "#" + MidName + "#" + LastName + "#" + NickName + "#";

            gdvKhatedarPin.DataSource = dt.DefaultView.ToTable(true, "सर्व्हे नं.");
            gdvKhatedarPin.DataBind();
            PanelgdvKhatedarPin.Visible = true;
            lblKhataSurveynos.Visible = true;
            btnAddSurvey.Visible = true;
            lblKhataSurveynos.Visible = true;
            btnAddSurvey.Visible = true;
            lblKhatedarStr.Text = name.Replace('#', ' ').TrimEnd(',');
            lblKhatedarStr.Visible = true;
            lblSelectKhatedarNames.Visible = true;
        }
            
        #endregion
        /// <summary>
        /// Final save, allowed only when txtOTP equals the OTP kept in session. In one transaction
        /// it deletes the application's existing final rows (dashboardtype S or RS) or draft rows
        /// (any other value). It then inserts the application and status rows with status_code 1,
        /// the boja rows and the survey rows, sends the SMS and commits. The OTP is cleared
        /// afterwards, so another save needs a new OTP.
        /// </summary>
        protected void btnSaveBoja_Click(object sender, EventArgs e)
        {
            // Session OTP holds an int, and Convert.ToString gives its plain digits (for example
            // 482913), which the box must match exactly, with no spaces.
            if (Session["OTP"] != null && txtOTP.Text == Convert.ToString(Session["OTP"]))
            {
                try
                {
                    string pgConnString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                    using (DbConnection conn = new NpgsqlConnection(pgConnString))
                    {
                        conn.Open();
                        DbTransaction dbtn = conn.BeginTransaction();
                        try
                        {
                            DbCommand cmd = conn.CreateCommand();
                            try
                            {
                                cmd.Transaction = dbtn;
                                cmd.CommandType = CommandType.Text;
                                try
                                {
                                    // hfbtnsave is a hidden field set on the client side; the text
                                    // False blocks the save and disables the save button.
                                    if (hfbtnsave.Value == "False")
                                    {
                                        string Popup = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                        ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + Popup + "');", true);
                                        btnSaveBoja.Enabled = false;
                                    }
                                    else
                                    {

                                        if (Convert.ToInt32(Session["form"]) == 1)
                                        {
                                            this.applicationid = Convert.ToInt64(Session["app_id"]);
                                        }
                                        else
                                        {
                                            this.applicationid = Convert.ToInt64(Session["applicationid"]);
                                        }
                                        // The old rows are deleted child-first, survey and boja
                                        // before application and status, all inside the
                                        // transaction.
                                        if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                        {

                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_boja_survey", "boja_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_boja", "boja_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status", "application_id= " + applicationid, ref cmd);

                                        }
                                        else
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_boja_survey_draft", "boja_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_boja_draft", "boja_id= " + applicationid, ref cmd);


                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid, ref cmd);

                                        }

                                        //khatedar splitting on #
                                        string[] khatedarParts = ddlKhatedar.SelectedValue.Trim().ToString().Split('#');
                                        // Example of the split: A#B#C#D gives four parts, while
                                        // A#B gives fname A and mname B and leaves lname and
                                        // topan_name at their empty starting values.
                                        if (khatedarParts.Length == 4)
                                        {
                                            fname = khatedarParts[0];
                                            mname = khatedarParts[1];
                                            lname = khatedarParts[2];
                                            topan_name = khatedarParts[3];
                                        }
                                        else if (khatedarParts.Length == 3)
                                        {
                                            fname = khatedarParts[0];
                                            mname = khatedarParts[1];
                                            lname = khatedarParts[2];
                                        }
                                        else if (khatedarParts.Length == 2)
                                        {
                                            fname = khatedarParts[0];
                                            mname = khatedarParts[1];
                                        }
                                        else if (khatedarParts.Length == 1)
                                        {
                                            fname = khatedarParts[0];
                                        }

                                        // Today's server date is written as MM/dd/yyyy text, and
                                        // status_code 1 with the text Received marks the new
                                        // application; the status row below repeats the same
                                        // values.
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application",
                                        "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                                        " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '"
                                        + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim())
                                        + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '"
                                        + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','"
                                        + System.DateTime.Now.ToString("MM/dd/yyyy") + "', "
                                        + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','"
                                        + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"]
                                        + "',1,'Received'", ref cmd);

                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_status",
                                               "username, application_id, s_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                                               " '" + Session["username"] + "', " + applicationid + " , '" + System.DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '"
                                               + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','"
                                               + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);

                                        // Single-holder path: a real ddlKhatedar choice writes one
                                        // boja row from the split name parts. When the placeholder
                                        // is selected, the rows chosen in the grid (Session
                                        // dtSelectedNames) are written instead, each with its
                                        // khata_no and the joined names in khatedar_string.
                                        if (ddlKhatedar.SelectedValue != "---निवडा---")
                                        {
                                            // loan_taken_date is parsed strictly as dd/MM/yyyy and
                                            // written as MM/dd/yyyy, so day 07 month 02 becomes
                                            // 02/07; any other format throws FormatException and
                                            // rolls the save back. tenure_code is fixed at 12, and
                                            // boja_amt comes from SqlNumber unquoted, becoming
                                            // NULL when the text is not a number.
                                            objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_boja",
                                           "boja_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, loan_taken_date, sro_code, sro_name, doc_no, tenure_code,tenure_sub_code, tenure_name, bank_name, bank_outwardno, boja_amt, bank_address,loan_details, application_id, ccode",
                                           " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','"
                                           + SqlText(ddlKhatedar.SelectedValue.Trim()) + "','"
                                           + DateTime.ParseExact(txtBojaDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy")
                                           + "','" + SqlText(Convert.ToString(ddlSRONames.SelectedValue))
                                           + "','" + SqlText(Convert.ToString(ddlSRONames.SelectedItem)) + "','"
                                           + SqlText(Convert.ToString(txtDocNo.Text))
                                           + "','12','" + SqlText(ddlBojaType.SelectedValue)
                                           + "','" + SqlText(Convert.ToString(ddlBojaType.SelectedItem)) + "','"
                                           + SqlText(txtBankName.Text.ToString().Trim()) + "','"
                                           + SqlText(txtOurwardNo.Text.ToString().Trim()) + "',"
                                           + SqlNumber(txtBojAmt.Text.ToString().Trim()) + ",'"
                                           + SqlText(txtBankAdd.Text.ToString().Trim())
                                           + "','" + SqlText(txtBojaDetails.Text.ToString().Trim()) + "'," + applicationid + " ,'"
                                           + Session["v_code"] + "'", ref cmd);

                                        }
                                        else
                                        {
                                            // Requires Session dtSelectedNames. If no grid
                                            // selection was ever made, the cast gives null, the
                                            // loop throws and the whole save is rolled back.
                                            DataTable dtSelectedName = (DataTable)Session["dtSelectedNames"];
                                            for (int z = 0; z < dtSelectedName.Rows.Count; z++)
                                            {
                                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_boja",
                                                        "boja_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, loan_taken_date, sro_code, sro_name, doc_no, tenure_code,tenure_sub_code, tenure_name, bank_name, bank_outwardno, boja_amt, bank_address, khatedar_string, loan_details, application_id, ccode",
                                                        " " + applicationid + " ," + Session["muttype"].ToString() + ",'"
                                                        + SqlText(dtSelectedName.Rows[z]["प्रथम नाव"].ToString().Trim()) + "','"
                                                        + SqlText(dtSelectedName.Rows[z]["वडील/पतीचे नाव"].ToString().Trim()) + "','"
                                                        + SqlText(dtSelectedName.Rows[z]["आडनाव"].ToString().Trim()) + "','"
                                                        + SqlText(dtSelectedName.Rows[z]["टोपण नाव"].ToString().Trim()) + "','" + SqlText(ddlKhatedar.SelectedValue.Trim()) + "','"
                                                        + SqlText(dtSelectedName.Rows[z]["खाता क्रमांक"].ToString().Trim()) + "','"
                                                        + DateTime.ParseExact(txtBojaDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy")
                                                        + "','" + SqlText(Convert.ToString(ddlSRONames.SelectedValue))
                                                        + "','" + SqlText(Convert.ToString(ddlSRONames.SelectedItem))
                                                        + "','" + SqlText(Convert.ToString(txtDocNo.Text))
                                                        + "','12','" + SqlText(ddlBojaType.SelectedValue)
                                                        + "','" + SqlText(Convert.ToString(ddlBojaType.SelectedItem))
                                                        + "','" + SqlText(txtBankName.Text.ToString().Trim()) + "','"
                                                        + SqlText(txtOurwardNo.Text.ToString().Trim()) + "',"
                                                        + SqlNumber(txtBojAmt.Text.ToString().Trim()) + ",'"
                                                        + SqlText(txtBankAdd.Text.ToString().Trim()) + "','" + SqlText(lblKhatedarStr.Text) + "','"
                                                        + SqlText(txtBojaDetails.Text.ToString().Trim()) + "'," + applicationid + " ,'"
                                                        + Session["v_code"] + "'", ref cmd);


                                            }
                                        }

                                        // Session dtSelectedPinsAll must hold the chosen survey
                                        // rows. Each row becomes one pde_boja_survey row, with
                                        // both areas written as quoted text.
                                        DataTable dtSelectedPins = (DataTable)Session["dtSelectedPinsAll"];
                                        for (int i = 0; i < dtSelectedPins.Rows.Count; i++)
                                        {
                                            objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_boja_survey",
                                                "pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, boja_t_area,boja_p_area, boja_id, ccode",
                                                " '" + SqlText(dtSelectedPins.Rows[i]["pin"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin1"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin2"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin3"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin4"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin5"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin6"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin7"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["pin8"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["सर्व्हे नं."].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["total_area"].ToString().Trim()) + "','"
                                                + SqlText(dtSelectedPins.Rows[i]["boja_area"].ToString().Trim()) + "',"
                                                + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                        }
                                        // The fixed template id is passed with the message text,
                                        // which includes the application id.
                                        string smsTemplateID = "1007166618247204471";
                                        string text = "आपला अर्ज क्र. " + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - RENVELOR";
                                        // Expect100Continue is turned off process-wide, so HTTP
                                        // requests made after this send their body without waiting
                                        // for a 100-Continue reply.
                                        ServicePointManager.Expect100Continue = false;
                                        // The SMS is sent before Commit. If this call throws, the
                                        // catch rolls back every delete and insert above.
                                        smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, text, "M", smsTemplateID);
                                        dbtn.Commit();
                                        // Clearing the OTP means a second click falls into the
                                        // else branch and asks the user for a new OTP.
                                        Session["OTP"] = null;
                                        Session["Preview"] = "false";
                                        btnpreview.Enabled = false;
                                        btnSaveBoja.Enabled = false;
                                        btnCancel.Enabled = false;

                                        string popup = "अर्ज साठवला आहे/Application Saved Successfully for " + Convert.ToString(Session["mutname"]) + ".अर्ज क्रमांक/Application Id is " + Convert.ToInt64(applicationid);
                                        ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowEntrySuccessMesage('" + popup + "');", true);
                                        Session["mobno"] = txtApplicantMob.Text.ToString().Trim();

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Rolls back the transaction and shows the error through
                                    // RegisterClientScriptBlock, with quotes in the message
                                    // replaced by spaces.
                                    dbtn.Rollback();
                                    string popup2 = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                    ScriptManager.RegisterClientScriptBlock((sender as Control), GetType(), "alert", "ShowErrorMesage('" + popup2 + "');", true);
                                }
                            }
                            finally
                            {
                                if (cmd != null)
                                    ((IDisposable)cmd).Dispose();
                            }
                        }

                        finally
                        {
                            if (dbtn != null)
                                ((IDisposable)dbtn).Dispose();
                        }
                        conn.Close();

                    }

                }
                catch (Exception ex)
                {
                    string popup = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                    ScriptManager.RegisterClientScriptBlock((sender as Control), GetType(), "alert", "ShowErrorMesage('" + popup + "');", true);
                }
            }
            else
            {
                // A wrong or missing OTP shows the Get OTP link again.
                string popup = "OTP चेक करा/Please Confirm OTP ";
                lnkGetOTP.Visible = true;
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('" + popup + "');", true);

            }
        }

        /// <summary>
        /// Saves the form as a draft. For dashboardtype D it deletes and rewrites the draft rows of
        /// Session app_id; otherwise it takes a new id. It then writes the draft application,
        /// status and boja rows, plus the survey rows when they are present.
        /// </summary>
        protected void btnDraft_Click(object sender, EventArgs e)
        {
            if (Convert.ToString(Session["dashboardtype"]) == "D")
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                // These helper calls take no shared command, so no transaction spans the deletes
                // and inserts that follow.
                objcon.funDeleteRecord("pdedb_lr", "mhror_pde.pde_boja_survey_draft", "boja_id= " + applicationid);
                objcon.funDeleteRecord("pdedb_lr", "mhror_pde.pde_boja_draft", "boja_id= " + applicationid);
                objcon.funDeleteRecord("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid);
                objcon.funDeleteRecord("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid);
            }
            else
            {
                applicationid = objcon.funReturnApplnId();
            }

            objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_application_draft",
                "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '"
                + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim())
                + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '"
                + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','"
                + System.DateTime.Now.ToString("MM/dd/yyyy") + "', "
                + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','"
                + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"]
                + "',1,'Received'");

            objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_application_status_draft",
                "username, application_id, s_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                " '" + Session["username"] + "', " + applicationid + " , '" + System.DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '"
                + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','"
                + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'");

            //khatedar splitting on #
            string[] khatedarParts = ddlKhatedar.SelectedValue.Trim().ToString().Split('#');
            if (khatedarParts.Length == 4)
            {
                fname = khatedarParts[0];
                mname = khatedarParts[1];
                lname = khatedarParts[2];
                topan_name = khatedarParts[3];
            }
            else if (khatedarParts.Length == 3)
            {
                fname = khatedarParts[0];
                mname = khatedarParts[1];
                lname = khatedarParts[2];
            }
            else if (khatedarParts.Length == 2)
            {
                fname = khatedarParts[0];
                mname = khatedarParts[1];
            }
            else if (khatedarParts.Length == 1)
            {
                fname = khatedarParts[0];
            }

            // Only part of the boja data goes into the draft row here. txtBojaDate must be in
            // dd/MM/yyyy form, or ParseExact throws before the insert runs.
            objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_boja_draft",
                "boja_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, loan_taken_date,  bank_name, bank_outwardno, boja_amt, bank_address, application_id, ccode",
                " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','"
                + SqlText(ddlKhatedar.SelectedValue.Trim()) + "','"
                + DateTime.ParseExact(txtBojaDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','"
                + SqlText(txtBankName.Text.ToString().Trim()) + "','"
                + SqlText(txtOurwardNo.Text.ToString().Trim()) + "','"
                + SqlText(txtBojAmt.Text.ToString().Trim()) + "','"
                + SqlText(txtBankAdd.Text.ToString().Trim()) + "',"
                + applicationid + " ,'" + Session["v_code"] + "'");

            // Survey rows are optional here, unlike in the final save, which requires
            // dtSelectedPinsAll.
            if (Session["dtSelectedPinsAll"] != null)
            {
                DataTable dtSelectedPins = (DataTable)Session["dtSelectedPinsAll"];
                for (int i = 0; i < dtSelectedPins.Rows.Count; i++)
                {
                    objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_boja_survey_draft",
                        "pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, boja_id, ccode",
                        " '" + SqlText(dtSelectedPins.Rows[i]["pin"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin1"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin2"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin3"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin4"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin5"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin6"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin7"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["pin8"].ToString().Trim()) + "','"
                        + SqlText(dtSelectedPins.Rows[i]["सर्व्हे नं."].ToString().Trim()) + "',"
                        + applicationid + " ,'" + Session["v_code"] + "'");
                }
            }
            // Disables the final save after drafting; btnpreview_Click enables it again.
            btnSaveBoja.Enabled = false;
            string popup = "Application is Saved as Draft . Your Application Id is " + applicationid;
            ClientScript.RegisterStartupScript(GetType(), "Popup", "ShowSuccessMesage('" + popup + "');", true);
        }

        /// <summary>
        /// Switches between gahan khat and boja. Gahan khat shows the SRO list for the district and
        /// sets muttype 39; boja loads its sub-types from GetEferfarMasters and sets muttype 2.
        /// These session values are what every later insert writes as mut_type and mut_name.
        /// </summary>
        protected void rdBoxType_CheckedChanged(object sender, EventArgs e)
        {
            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);
            string mut_Type = "0";
            EfPdeWService.IxdaVoPdeClient client = new EfPdeWService.IxdaVoPdeClient();
            if (rdoGahankhat.Checked)
            {
                mut_Type = "0";
                divGahankhat.Visible = true;
                DataSet dsSro = objcon.funReturnDataSet
                ("pdedb_lr", "rcis_uni.sromaster as a join rcis_uni.m_district_census as b on a.jdrcode=b.jdrcode", "srocode,sromname,a.jdrcode", "b.district_code='" + d_code + "'", "a.srocode");
                Session["dsSROList"] = dsSro;
                ddlSRONames.DataTextField = "sromname";
                ddlSRONames.DataValueField = "srocode";
                ddlSRONames.DataSource = dsSro;
                ddlSRONames.DataBind();
                ddlSRONames.Items.Insert(0, new ListItem("---SRO निवडा---", "0"));
                ddlBojaType.Enabled = false;
                Session["muttype"] = "39";
                Session["mutname"] = "गहाण खत";
            }
            else
            {
                mut_Type = "2";
                divGahankhat.Visible = false;
                DataSet dsBojaType = client.GetEferfarMasters(d_code, t_code, v_code, mut_Type, "", "", "", "");
                objcon.funReturnData("pdedb_lr", "mhror_pde.m_banks_mh", "distinct bank", "", "");
                Session["dsBojaType"] = dsBojaType;
                ddlBojaType.DataTextField = "other_rights_sub_name";
                ddlBojaType.DataValueField = "other_rights_sub_code";
                ddlBojaType.DataSource = dsBojaType;
                ddlBojaType.DataBind();
                ddlBojaType.Items.Insert(0, new ListItem("---निवडा---", "0"));
                ddlBojaType.Enabled = true;
                Session["muttype"] = "2";
                Session["mutname"] = "बोजा";
            }

        }
        /// <summary>
        /// rdoVyaktigat shows grid column 0 and hides column 1; the other choice does the reverse.
        /// </summary>
        protected void rdoBojaType_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoVyaktigat.Checked)
            {
                PanelgdvKhatedarNos.Visible = true;
                gdvKhatedarNos.Columns[0].Visible = true;
                gdvKhatedarNos.Columns[1].Visible = false;
            }
            else
            {
                PanelgdvKhatedarNos.Visible = true;
                gdvKhatedarNos.Columns[0].Visible = false;
                gdvKhatedarNos.Columns[1].Visible = true;
            }
        }

        /// <summary>
        /// Single-owner selection. It reads the khata and name from cells 2 to 6 of the selected
        /// row and lists every survey number in Session dtpins. It then replaces Session
        /// dtSelectedNames with a one-row table built on the dtpins layout, leaving that row's pin
        /// columns empty.
        /// </summary>
        protected void gdvKhatedarNos_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)Session["dtpins"];
            DataTable dtSelectedNames = dt.Clone();
            string name = "";
            String KhataNo = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[2].Text);
            String FirstName = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[3].Text);
            String MidName = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[4].Text);
            String LastName = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[5].Text);
            String Nickname = Server.HtmlDecode(gdvKhatedarNos.SelectedRow.Cells[6].Text);
            name = FirstName + "#" + MidName + "#" + LastName + "#" + Nickname + "#";

            gdvKhatedarPin.DataSource = dt.DefaultView.ToTable(true, "सर्व्हे नं.");
            gdvKhatedarPin.DataBind();
            PanelgdvKhatedarPin.Visible = true;
            lblKhataSurveynos.Visible = true;
            btnAddSurvey.Visible = true;

            DataRow dr1 = dtSelectedNames.NewRow();
            dr1["खाता क्रमांक"] = KhataNo;
            dr1["प्रथम नाव"] = FirstName;
            dr1["वडील/पतीचे नाव"] = MidName;
            dr1["आडनाव"] = LastName;
            dr1["टोपण नाव"] = Nickname;
            dtSelectedNames.Rows.Add(dr1);
            Session["dtSelectedNames"] = dtSelectedNames;

            lblKhataSurveynos.Visible = true;
            btnAddSurvey.Visible = true;
            lblKhatedarStr.Text = name.Replace('#', ' ').TrimEnd(',');
            lblKhatedarStr.Visible = true;
            lblSelectKhatedarNames.Visible = true;
        }

        /// <summary>
        /// Step 2 save. It reloads the boja type list when boja is chosen, then in one transaction
        /// deletes the draft boja and survey rows for the id and rewrites them from the current
        /// holder choice and Session dtSelectedPinsAll. It then advances the client with
        /// btnNextClick1.
        /// </summary>
        protected void btnNext2_Click(object sender, EventArgs e)
        {
            try
            {
                string pgConnString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (DbConnection conn = new NpgsqlConnection(pgConnString))
                {
                    conn.Open();
                    DbTransaction dbtn = conn.BeginTransaction();
                    try
                    {
                        DbCommand cmd = conn.CreateCommand();
                        try
                        {
                            cmd.Transaction = dbtn;
                            cmd.CommandType = CommandType.Text;
                            try
                            {
                                // Rebinding replaces the list items and leaves the placeholder at
                                // index 0 selected, so the boja type is picked after this step.
                                if (rdoBoja.Checked)
                                {
                                    string d_code = Convert.ToString(Session["d_code"]);
                                    string t_code = Convert.ToString(Session["t_code"]);
                                    string v_code = Convert.ToString(Session["v_code"]);
                                    string mut_Type = "2";

                                    EfPdeWService.IxdaVoPdeClient client = new EfPdeWService.IxdaVoPdeClient();
                                    DataSet dsBojaType = client.GetEferfarMasters(d_code, t_code, v_code, mut_Type, "", "", "", "");
                                    Session["dsBojaType"] = dsBojaType;
                                    ddlBojaType.DataTextField = "other_rights_sub_name";
                                    ddlBojaType.DataValueField = "other_rights_sub_code";
                                    ddlBojaType.DataSource = dsBojaType;
                                    ddlBojaType.DataBind();
                                    ddlBojaType.Items.Insert(0, new ListItem("---निवडा---", "0"));
                                    ddlBojaType.Enabled = true;

                                    Session["muttype"] = "2";
                                    Session["mutname"] = "बोजा";
                                }
                                else
                                {
                                    ddlBojaType.Enabled = false;
                                }

                                if (Convert.ToInt32(Session["form"]) == 1)
                                {
                                    this.applicationid = Convert.ToInt64(Session["app_id"]);
                                }
                                else
                                {
                                    this.applicationid = Convert.ToInt64(Session["applicationid"]);
                                }

                                // Deleted before inserting, so repeated clicks replace the draft
                                // holder and survey rows instead of adding to them.
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_boja_draft", "boja_id= " + applicationid, ref cmd);
                                objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_boja_survey_draft", "boja_id= " + applicationid, ref cmd);

                                //khatedar splitting on #
                                string[] khatedarParts = ddlKhatedar.SelectedValue.Trim().ToString().Split('#');
                                if (khatedarParts.Length == 4)
                                {
                                    fname = khatedarParts[0];
                                    mname = khatedarParts[1];
                                    lname = khatedarParts[2];
                                    topan_name = khatedarParts[3];
                                }
                                else if (khatedarParts.Length == 3)
                                {
                                    fname = khatedarParts[0];
                                    mname = khatedarParts[1];
                                    lname = khatedarParts[2];
                                }
                                else if (khatedarParts.Length == 2)
                                {
                                    fname = khatedarParts[0];
                                    mname = khatedarParts[1];
                                }
                                else if (khatedarParts.Length == 1)
                                {
                                    fname = khatedarParts[0];
                                }

                                // Same holder rule as in btnSaveBoja_Click: only a non-placeholder
                                // ddlKhatedar value writes a single row; otherwise the grid
                                // selection in Session dtSelectedNames is used.
                                if (ddlKhatedar.SelectedValue != "---निवडा---")
                                {
                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_boja_draft",
                                       "boja_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, application_id, ccode",
                                        " " + applicationid + " ," + Session["muttype"].ToString()
                                        + ",'" + SqlText(fname) + "','"
                                        + SqlText(mname) + "','" + SqlText(lname) + "','"
                                        + SqlText(topan_name) + "','" + SqlText(ddlKhatedar.SelectedValue.Trim())
                                        + "'," + applicationid + " ,'" + Session["v_code"] + "'", ref cmd);
                                }
                                else
                                {
                                    DataTable dtSelectedName = (DataTable)Session["dtSelectedNames"];
                                    for (int z = 0; z < dtSelectedName.Rows.Count; z++)
                                    {
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_boja_draft",
                                          "boja_id, mut_type, khatedar_fname, khatedar_mname, khatedar_lname, khatedar_topanname, khatedar_fullname, khata_no, khatedar_string, application_id, ccode",
                                         " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(dtSelectedName.Rows[z]["प्रथम नाव"].ToString().Trim()) + "','"
                                         + SqlText(dtSelectedName.Rows[z]["वडील/पतीचे नाव"].ToString().Trim()) + "','" + SqlText(dtSelectedName.Rows[z]["आडनाव"].ToString().Trim()) + "','"
                                         + SqlText(dtSelectedName.Rows[z]["टोपण नाव"].ToString().Trim()) + "','" + SqlText(ddlKhatedar.SelectedValue.Trim()) + "','"
                                         + SqlText(dtSelectedName.Rows[z]["खाता क्रमांक"].ToString().Trim()) + "','" + SqlText(lblKhatedarStr.Text) + "'," + applicationid
                                         + " ,'" + Session["v_code"] + "'", ref cmd);

                                    }
                                }
                                // dtSelectedPinsAll must be present here. A null table throws, and
                                // the step is rolled back with the step 2 error popup.
                                DataTable dtSelectedPins = (DataTable)Session["dtSelectedPinsAll"];
                                for (int i = 0; i < dtSelectedPins.Rows.Count; i++)
                                {
                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_boja_survey_draft",
                                   "pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, pincase, boja_t_area,boja_p_area, boja_id, ccode",
                                   " '" + SqlText(dtSelectedPins.Rows[i]["pin"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin1"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin2"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin3"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin4"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin5"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin6"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin7"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["pin8"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["सर्व्हे नं."].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["total_area"].ToString().Trim()) + "','"
                                   + SqlText(dtSelectedPins.Rows[i]["boja_area"].ToString().Trim()) + "'," + applicationid
                                   + " ,'" + Session["v_code"] + "'", ref cmd);

                                }

                                dbtn.Commit();
                                ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "btnNextClick1();", true);
                            }
                            catch (Exception ex)
                            {
                                dbtn.Rollback();
                                string popup = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript((sender as Control), GetType(), "Popup", "ShowErrorMesage('" + popup + "');setTab1('tab2','tab3');", true);

                            }
                        }
                        finally
                        {
                            if (cmd != null)
                                ((IDisposable)cmd).Dispose();
                        }
                    }

                    finally
                    {
                        if (dbtn != null)
                            ((IDisposable)dbtn).Dispose();
                    }
                }

            }
            catch (Exception ex)
            {
                string popup = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + popup + "');", true);
            }
        }

        /// <summary>
        /// Removes the table row at the grid's row index and calls AcceptChanges to make the
        /// removal final, then rebinds the grid from the remaining rows. The grid row index is used
        /// directly as the table index, so the grid must list the table's rows in the same order.
        /// </summary>
        protected void gdvSelectedPins_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataTable dtSelectedPins = new DataTable();
            dtSelectedPins = (DataTable)Session["dtSelectedPinsAll"];
            dtSelectedPins.Rows.RemoveAt(e.RowIndex);
            dtSelectedPins.AcceptChanges();
            gdvSelectedPins.DataSource = dtSelectedPins.DefaultView.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "total_area", "boja_area", "एकक");
            gdvSelectedPins.DataBind();
            Session["dtSelectedPinsAll"] = dtSelectedPins;
        }

        /// <summary>
        /// Sets every survey row checkbox to the header checkbox's state. This happens on the
        /// server only, and nothing is stored.
        /// </summary>
        protected void chkBoxSelectAll1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkBoxSelectAll1;
            chkBoxSelectAll1 = (CheckBox)gdvKhatedarPin.HeaderRow.FindControl("chkBoxSelectAll1");
            if (chkBoxSelectAll1.Checked == true)
            {
                for (int i = 0; i < gdvKhatedarPin.Rows.Count; i++)
                {
                    CheckBox chkSelect = (CheckBox)gdvKhatedarPin.Rows[i].FindControl("chkBoxSelect");
                    chkSelect.Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < gdvKhatedarPin.Rows.Count; i++)
                {
                    CheckBox chkSelect = (CheckBox)gdvKhatedarPin.Rows[i].FindControl("chkBoxSelect");
                    chkSelect.Checked = false;
                }
            }
        }

        /// <summary>
        /// Opens frm_BojaAppln.aspx for the current id in a new window, makes the final save button
        /// enabled and visible, and marks Session Preview as True.
        /// </summary>
        protected void btnpreview_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                this.applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                this.applicationid = Convert.ToInt64(Session["applicationid"]);
            }
            ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "newWindow",
                string.Format("window.open('frm_BojaAppln.aspx?id=" + Convert.ToInt64(applicationid) + "')"), true);
            btnSaveBoja.Enabled = true;
            btnSaveBoja.Visible = true;
            Session["Preview"] = "True";
        }

        /// <summary>
        /// Generates a six-digit OTP, texts it to the applicant's mobile with the E flag and keeps
        /// it in Session OTP for btnSaveBoja_Click. It also reveals the OTP box and the preview and
        /// cancel buttons; a repeat click sends and stores a fresh number that replaces the old
        /// one.
        /// </summary>
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            int num;
            // NextOtp(100000, 1000000) returns a value from 100000 to 999999, so the OTP always
            // has six digits.
            num = NextOtp(100000, 1000000);
            string templateIdOTP;
            templateIdOTP = "1007161962299951112";
            string sms = "OTP for this transaction is  " + num;
            ServicePointManager.Expect100Continue = false;
            smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, sms + " RALVATRO", "E", templateIdOTP);
            {
                sent = true;

            }
            if (sent == true)
            {
                Session["OTP"] = num;
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('OTP sent Succussfylly to " + txtApplicantMob.Text + "');", true);
                lnkGetOTP.Style.Add("display", "block");
                lblTxtOtp.Style.Add("display", "block");
                txtOTP.Style.Add("display", "block");
                btnpreview.Visible = true;
                btnCancel.Visible = true;
                lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            }
            Session["OTP"] = num;
            lnkGetOTP.Style.Add("display", "block");
            lblTxtOtp.Style.Add("display", "block");
            txtOTP.Style.Add("display", "block");
            btnpreview.Visible = true;
            btnCancel.Visible = true;
            lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "btnNextClick2();", true);

        }
        /// <summary>
        /// For each checked row of gdvKhatedarPin, fetches the areas through GetSurveyTotArea using
        /// that row's pin parts and builds the selected-survey table. When at least one row is
        /// checked, the table replaces Session dtSelectedPinsAll and gdvSelectedPins is rebound.
        /// </summary>
        protected void btnAddSurvey_Click(object sender, EventArgs e)
        {
            // A distinct projection over the survey number plus all pin parts. Checkbox row i
            // reads row i of this table, since gdvKhatedarPin was bound to a distinct projection
            // of the same source table.
            DataTable dtSurveyNo = ((DataTable)Session["dtpins"]).DefaultView.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
            DataTable dtSelectedNames = dtSurveyNo.Clone();
            DataSet ds = new DataSet();

            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);
            EfPdeWService.IxdaVoPdeClient client = new EfPdeWService.IxdaVoPdeClient();

            dtSelectedNames.Columns.Add("total_area");
            dtSelectedNames.Columns.Add("boja_area");
            dtSelectedNames.Columns.Add("एकक");
            for (int i = 0; i < gdvKhatedarPin.Rows.Count; i++)
            {
                CheckBox chkSelect = (CheckBox)gdvKhatedarPin.Rows[i].FindControl("chkBoxSelect");

                if (chkSelect.Checked == true)
                {
                    ds = client.GetSurveyTotArea(d_code, t_code, v_code, Convert.ToString(dtSurveyNo.Rows[i]["pin"]), Convert.ToString(dtSurveyNo.Rows[i]["pin1"]),
                    Convert.ToString(dtSurveyNo.Rows[i]["pin2"]), Convert.ToString(dtSurveyNo.Rows[i]["pin3"]), Convert.ToString(dtSurveyNo.Rows[i]["pin4"]),
                    Convert.ToString(dtSurveyNo.Rows[i]["pin5"]), Convert.ToString(dtSurveyNo.Rows[i]["pin6"]), Convert.ToString(dtSurveyNo.Rows[i]["pin7"]),
                    Convert.ToString(dtSurveyNo.Rows[i]["pin8"]));
                    DataRow dr2 = dtSelectedNames.NewRow();
                    dr2["सर्व्हे नं."] = dtSurveyNo.Rows[i]["सर्व्हे नं."].ToString();
                    dr2["pin"] = dtSurveyNo.Rows[i]["pin"].ToString();
                    dr2["pin1"] = dtSurveyNo.Rows[i]["pin1"].ToString();
                    dr2["pin2"] = dtSurveyNo.Rows[i]["pin2"].ToString();
                    dr2["pin3"] = dtSurveyNo.Rows[i]["pin3"].ToString();
                    dr2["pin4"] = dtSurveyNo.Rows[i]["pin4"].ToString();
                    dr2["pin5"] = dtSurveyNo.Rows[i]["pin5"].ToString();
                    dr2["pin6"] = dtSurveyNo.Rows[i]["pin6"].ToString();
                    dr2["pin7"] = dtSurveyNo.Rows[i]["pin7"].ToString();
                    dr2["pin8"] = dtSurveyNo.Rows[i]["pin8"].ToString();
                    // Area rule: a non-zero total_area_h fills both columns. If it is 0, the total
                    // comes from na_area_h and boja_area stays at the 0 total_area_h. Example: a
                    // total of 1.20 gives 1.20 and 1.20, while a total of 0 with na_area_h 0.35
                    // gives 0.35 and 0.
                    if (Convert.ToDecimal(ds.Tables[0].Rows[0]["total_area_h"]) != 0)
                    {
                        dr2["total_area"] = ds.Tables[0].Rows[0]["total_area_h"];
                        dr2["boja_area"] = ds.Tables[0].Rows[0]["total_area_h"];
                    }
                    else
                    {
                        dr2["total_area"] = ds.Tables[0].Rows[0]["na_area_h"];
                        dr2["boja_area"] = ds.Tables[0].Rows[0]["total_area_h"];
                    }

                    // The unit text comes from the service's case column.
                    dr2["एकक"] = ds.Tables[0].Rows[0]["case"];

                    dtSelectedNames.Rows.Add(dr2);
                }
            }
            // When no rows are checked, the previous selection in session and in the grid is left
            // untouched.
            if (dtSelectedNames.Rows.Count > 0)
            {
                gdvSelectedPins.DataSource = dtSelectedNames.DefaultView.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "total_area", "boja_area", "एकक");
                gdvSelectedPins.DataBind();
                PanelgdvSelectedPins.Visible = true;

                Session["dtSelectedPinsAll"] = dtSelectedNames;
            }
        }

        /// <summary>
        /// Puts the chosen grid row into edit mode and rebinds from session, so the edit templates
        /// are rendered for that row.
        /// </summary>
        protected void gdvSelectedPins_RowEditing(object sender, GridViewEditEventArgs e)
        {
            DataTable dtSelectedPins = (DataTable)Session["dtSelectedPinsAll"];
            gdvSelectedPins.EditIndex = e.NewEditIndex;
            gdvSelectedPins.DataSource = dtSelectedPins.DefaultView.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "total_area", "boja_area", "एकक");
            gdvSelectedPins.DataBind();
        }

        /// <summary>
        /// Copies the edited boja area, survey number, total area and unit from the row's controls
        /// into row e.RowIndex of Session dtSelectedPinsAll, then leaves edit mode. txtBojaArea and
        /// txtTotalArea are template controls found by id. The survey number and unit come from the
        /// first control of cells 4 and 16, which must be TextBoxes while the row is in edit mode.
        /// </summary>
        protected void gdvSelectedPins_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            DataTable dt = (DataTable)Session["dtSelectedPinsAll"];
            GridViewRow row = gdvSelectedPins.Rows[e.RowIndex];
            TextBox txtBojaArea = ((TextBox)gdvSelectedPins.Rows[e.RowIndex].FindControl("txtBojaArea"));
            TextBox txtsurvey = ((TextBox)row.Cells[4].Controls[0]);
            TextBox txtTotalArea = ((TextBox)gdvSelectedPins.Rows[e.RowIndex].FindControl("txtTotalArea"));
            TextBox txte_Unit = ((TextBox)row.Cells[16].Controls[0]);
            string bojaarea = txtBojaArea.Text;
            string survey = txtsurvey.Text;
            string totalarea = txtTotalArea.Text;
            string e_Unit = txte_Unit.Text;
            DataRow updrow = dt.Rows[(e.RowIndex)];
            updrow["boja_area"] = bojaarea;
            updrow["सर्व्हे नं."] = survey;
            updrow["total_area"] = totalarea;
            updrow["एकक"] = e_Unit;
            Session["dtSelectedPinsAll"] = dt;
            gdvSelectedPins.EditIndex = -1;
            gdvSelectedPins.DataSource = dt.DefaultView.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "total_area", "boja_area", "एकक");
            gdvSelectedPins.DataBind();
        }

        protected void gdvSelectedPins_RowCommand(object sender, GridViewCommandEventArgs e)
        {

        }

        /// <summary>
        /// Runs for the header row as well as the data rows. It hides cells 5 to 15 and disables
        /// cells 2, 4 and 16 in each of them.
        /// </summary>
        protected void gdvSelectedPins_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[5].Visible = false;
            e.Row.Cells[6].Visible = false;
            e.Row.Cells[7].Visible = false;
            e.Row.Cells[8].Visible = false;
            e.Row.Cells[9].Visible = false;
            e.Row.Cells[10].Visible = false;
            e.Row.Cells[11].Visible = false;
            e.Row.Cells[12].Visible = false;
            e.Row.Cells[13].Visible = false;
            e.Row.Cells[14].Visible = false;
            e.Row.Cells[15].Visible = false;
            e.Row.Cells[2].Enabled = false;
            e.Row.Cells[4].Enabled = false;
            e.Row.Cells[16].Enabled = false;

        }

        /// <summary>
        /// Leaves edit mode without touching the session table and rebinds the grid from it.
        /// </summary>
        protected void gdvSelectedPins_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {

            gdvSelectedPins.EditIndex = -1;
            DataTable dtSelectedPins = (DataTable)Session["dtSelectedPinsAll"];
            gdvSelectedPins.DataSource = dtSelectedPins.DefaultView.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "total_area", "boja_area", "एकक");
            gdvSelectedPins.DataBind();

        }

        /// <summary>
        /// Step 3 save. In one transaction it updates the draft boja rows of the id with the loan
        /// date, SRO, document number, boja type, bank and amount fields, then advances the client
        /// with btnNextClick2.
        /// </summary>
        protected void btnNext3_Click(object sender, EventArgs e)
        {
            try
            {
                string pgConnString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (DbConnection conn = new NpgsqlConnection(pgConnString))
                {
                    conn.Open();
                    DbTransaction dbtn = conn.BeginTransaction();
                    try
                    {
                        DbCommand cmd = conn.CreateCommand();
                        try
                        {
                            cmd.Transaction = dbtn;
                            cmd.CommandType = CommandType.Text;
                            try
                            {
                                if (Convert.ToInt32(Session["form"]) == 1)
                                {
                                    this.applicationid = Convert.ToInt64(Session["app_id"]);
                                }
                                else
                                {
                                    this.applicationid = Convert.ToInt64(Session["applicationid"]);
                                }

                                // The update matches on application_id, so when several holders
                                // were saved each of their draft rows gets the same loan details.
                                // The date must be in dd/MM/yyyy form, and tenure_code is set to
                                // 12.
                                objcon.funUpdateValueTrn("pdedb_lr", "mhror_pde.pde_boja_draft",
                                    "loan_taken_date='" + DateTime.ParseExact(txtBojaDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy")
                                    + "',sro_code='" + SqlText(Convert.ToString(ddlSRONames.SelectedValue))
                                    + "',sro_name='" + SqlText(Convert.ToString(ddlSRONames.SelectedItem))
                                    + "',doc_no='" + SqlText(txtDocNo.Text)
                                    + "',tenure_code=12,tenure_sub_code='" + SqlText(ddlBojaType.SelectedValue)
                                    + "',tenure_name='" + SqlText(ddlBojaType.SelectedItem.ToString().Trim())
                                    + "',bank_name='" + SqlText(txtBankName.Text.ToString().Trim())
                                    + "',bank_outwardno='" + SqlText(txtOurwardNo.Text.ToString().Trim())
                                    + "',boja_amt='" + SqlText(txtBojAmt.Text.ToString().Trim())
                                    + "',bank_address='" + SqlText(txtBankAdd.Text.ToString().Trim()) + "'",
                                    "application_id=" + applicationid, ref cmd);

                                dbtn.Commit();
                                ScriptManager.RegisterStartupScript(this, GetType(), "NextStep", "btnNextClick2();", true);
                            }
                            catch (Exception ex)
                            {
                                dbtn.Rollback();
                                string popup = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript((sender as Control), GetType(), "Popup", "ShowErrorMesage('" + popup + "');setTab2('tab2','tab3');", true);

                            }
                        }
                        finally
                        {
                            if (cmd != null)
                                ((IDisposable)cmd).Dispose();
                        }
                    }

                    finally
                    {
                        if (dbtn != null)
                            ((IDisposable)dbtn).Dispose();
                    }
                    conn.Close();
                }

            }
            catch (Exception ex)
            {
                string popup = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + popup + "');", true);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. Example: a'b
        /// becomes a''b. A null input returns null, which string concatenation turns into an empty
        /// string.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the text with NumberStyles.Number in the invariant culture and returns the number
        /// as invariant text, or else the unquoted word NULL. Example: 1,250.50 gives 1250.50,
        /// while 12abc gives NULL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Draws four bytes from RNGCryptoServiceProvider, reads them as a uint and reduces it
        /// modulo the width of the range, so the result runs from minValue up to maxValue minus 1.
        /// Example: with 100000 and 1000000 the width is 900000; a uint of 1900000 gives 1900000 %
        /// 900000 = 100000, which is added to minValue to give an OTP of 200000.
        /// </summary>
        private static int NextOtp(int minValue, int maxValue)
        {
            byte[] bytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            return minValue + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue));
        }
    }
}
