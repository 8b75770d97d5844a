/*
 * On the first request, this page checks that a user is signed in. When Session form is 1, it
 * loads a saved application: the applicant row, the pde_waras_kul rows for the application id, and
 * the matching detail rows. Session dashboardtype decides whether these come from the plain tables
 * or the draft tables. The loaded tables are parked in Session under several keys (dt_mutseller,
 * dt_mutbuyer, the khata tables, dt, dtFiles) so later postbacks can read them, and the detail
 * rows are rebuilt into a grid. OnInit ties view state to the session, page_Init sets no-cache
 * headers, and a postback only restores the selected tab.
 */
using System;
using System.Net.Security;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Imaging;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Npgsql;
using System.Security.Policy;
using Microsoft.Reporting.WebForms;
using PdeClassLibrary;

namespace CalroMex
{
    public partial class frm_VarasKul : System.Web.UI.Page
    {
        bool sent = false;
        double months = 0;
        int years = 0;
        int agemnths = 0;
        long applicationid;
        int fileNo = 0;
        string[] _FileName;
        byte[] file;
        string filepath="";

        string sysFormat;
        string feeValue = "";
        DataTable dt;
        /// <summary>
        /// Shared helper for every query on this page. funReturnData is passed a database name, a
        /// table, a column list, a filter string and an empty fifth argument, and its DataTable
        /// result is read as the query rows.
        /// </summary>
        clsCommonFunction objcon = new clsCommonFunction();
        string fname;
        string mname = string.Empty;
        string lname = string.Empty;
        string topan_name = string.Empty;
        string topanname;
        /// <summary>
        /// Set from searchFiles in Page_Load and stored in Session dtFiles; it starts as an empty
        /// table, so it is never null before that assignment.
        /// </summary>
        DataTable dtFiles = new DataTable();


        /// <summary>
        /// Setting ViewStateUserKey to the session id makes view state posted back under a
        /// different session fail validation. Only authenticated users get this, since
        /// Identity.IsAuthenticated gates it.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (User.Identity.IsAuthenticated)
                ViewStateUserKey = Session.SessionID;
        }
        /// <summary>
        /// Sets the response expiry to a day in the past, forbids storing it, and asks every cache
        /// to revalidate. A browser that goes back to this page therefore asks the server again
        /// instead of showing a stored copy.
        /// </summary>
        protected void page_Init(object sender, EventArgs e)
        {
            base.OnPreInit(e);
            HttpContext.Current.Response.Cache.SetExpires(DateTime.UtcNow.AddDays(-1));
            HttpContext.Current.Response.Cache.SetValidUntilExpires(false);
            HttpContext.Current.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            HttpContext.Current.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            HttpContext.Current.Response.Cache.SetNoStore();

        }
        /// <summary>
        /// Runs on every request and hides the help popup first, so it only appears when another
        /// handler shows it later in the same request. All data loading sits in the non-postback
        /// branch; a postback changes only the tab field.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            MPEhelp.Hide();
            

            if (IsPostBack)
            {
                // The hidden field value comes straight from the posted form, so the tab the
                // client script last selected survives the round trip.
                TabName.Value = Request.Form[TabName.UniqueID];
            }
            if (!IsPostBack)
            {
                // Keeps the browser at the same scroll offset after each postback, which matters
                // on this long multi-section form.
                this.Page.MaintainScrollPositionOnPostBack = true;
                lblDistrict.Text = Convert.ToString(Session["d_name"]);
                lblTaluka.Text = Convert.ToString(Session["t_name"]);
                lblVillage.Text = Convert.ToString(Session["v_name"]);
                string s = string.Empty;

                // A missing username means no signed-in session. Response.Redirect with one
                // argument ends the response, so nothing after it in this request runs, including
                // the pageVal assignment below.
                if ((string)Session["username"] == null)
                {
                    Response.Redirect(@"~\frm_unAuthorizedAccess.aspx");
                }

                else if (Convert.ToInt32(Session["form"]) == 1)
                {
                    lblchkWarasApplicant.Enabled = false;

                    // Doubles each single quote so the id stays inside the quoted literal that
                    // every filter string below builds around it, for example O'1 becomes O''1.
                    string ApplicationID = Session["app_id"].ToString().Replace("'", "''");

                    DataTable dtSelectedApplicant = new DataTable();
                    DataTable dtWaras = new DataTable();
                    DataTable dtWaras1 = new DataTable();

                    if (Convert.ToString(Session["dashboardtype"]) == "S")
                    {
                        dtSelectedApplicant = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + ApplicationID + "'", "");
                        dtWaras = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_kul", "ccode, application_id, waras_kul_id, mut_type,TRIM(CONCAT(mayat_fname,' ',mayat_mname,' ',mayat_lname,' ',mayat_topanname)) as name, mayat_fname , mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, mayat_fullname_sp, khata_no as \"खाता क्रमांक\", khata_no as खाता_क्रमांक, usrno as WarasKulNo, to_char(mayat_date,'dd/MM/yyyy') as mayat_date,  numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,  survey, remarks ", "waras_kul_id='" + ApplicationID + "'", "");
                        dtWaras1 = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_kul_details", "usrno as WarasKulNo, waras_kul_fname as fname, waras_kul_mname as mname, waras_kul_lname as lname, waras_kul_topanname as topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en,to_char(waras_kul_dob,'dd/MM/yyyy') as dob , waras_kul_ageyears as age, waras_kul_agemonths as months, mobileno,  adharno as adhar, apak_fname||apak_mname||apak_lname||apak_topanname as apak,apak_fname, apak_mname, apak_lname, apak_topanname,pincode, state_name as State, dist_name as District, tal_name as Taluka, villg_name as Village, addresseline1 as address1 , addresseline2, relationwith_mayat, relationwith_mayat1 as nate, relg_id, relg_name ", "waras_kul_id='" + ApplicationID + "'", "");
                    }

                    // Besides loading the same three tables, this branch keeps the detail rows in
                    // Session dtSelectedPins, a key that no other branch sets.
                    if (Convert.ToString(Session["dashboardtype"]) == "RS")
                    {
                        dtSelectedApplicant = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + ApplicationID + "'", "");
                        dtWaras = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_kul", "ccode, application_id, waras_kul_id, mut_type,TRIM(CONCAT(mayat_fname,' ',mayat_mname,' ',mayat_lname,' ',mayat_topanname)) as नाव, mayat_fname as fname, mayat_mname as mname, mayat_lname as lname, mayat_topanname as topan_name, mayat_fullname, mayat_fullname_sp, khata_no as \"खाता क्रमांक\",khata_no as खाता_क्रमांक, khata_no, mayat_fullname as tenant_name, usrno as WarasKulNo, to_char(mayat_date,'dd/MM/yyyy') as mayat_date,  numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,  survey,latefee,remarks ", "waras_kul_id='" + ApplicationID + "'", "");
                        dtWaras1 = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_kul_details", "usrno as WarasKulNo, waras_kul_fname as fname, waras_kul_mname as mname, waras_kul_lname as lname, waras_kul_topanname as topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, to_char(waras_kul_dob,'dd/MM/yyyy') as dob , waras_kul_ageyears as age, waras_kul_agemonths as months, mobileno, adharno as adhar, apak_fname||apak_mname||apak_lname||apak_topanname as apak,apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name as State, dist_name as District, tal_name as Taluka, villg_name as Village, addresseline1 as address1 ,addresseline2, relationwith_mayat, relationwith_mayat1 as nate, relg_id, relg_name ", "waras_kul_id='" + ApplicationID + "'", "");
                        Session["dtSelectedPins"] = dtWaras1;
                    }

                    else
                    {
                        dtSelectedApplicant = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application_draft", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + ApplicationID + "'", "");
                        dtWaras = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_kul_Draft", "ccode, application_id, waras_id, mut_type,TRIM(CONCAT(mayat_fname,' ',mayat_mname,' ',mayat_lname,' ',mayat_topanname)) as नाव, mayat_fname as fname, mayat_mname as mname, mayat_lname as lname, mayat_topanname as topan_name, mayat_fullname, mayat_fullname_sp, khata_no as \"खाता क्रमांक\",khata_no as खाता_क्रमांक, khata_no, mayat_fullname as tenant_name, usrno as WarasKulNo, to_char(mayat_date,'dd/MM/yyyy') as mayat_date,  numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,  survey, remarks ", "waras_kul_id='" + ApplicationID + "'", "");
                        dtWaras1 = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft ", "usrno as WarasKulNo, waras_kul_fname as fname, waras_kul_mname as mname, waras_kul_lname as lname, waras_kul_topanname as topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, to_char(waras_kul_dob,'dd/MM/yyyy') as dob , waras_kul_ageyears as age, waras_kul_agemonths as months, mobileno, adharno as adhar, apak_fname||apak_mname||apak_lname||apak_topanname as apak,apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name as State, dist_name as District, tal_name as Taluka, villg_name as Village, addresseline1 as address1 ,addresseline2, relationwith_mayat, relationwith_mayat1 as nate, relg_id, relg_name ", "waras_kul_id='" + ApplicationID + "'", "");
                    }

                    // Only the first applicant row is used. The Marathi name boxes are then
                    // locked, while the English names, mobile and email stay editable.
                    if (dtSelectedApplicant != null && dtSelectedApplicant.Rows.Count > 0)
                    {
                        txtApplicantFName.Text = dtSelectedApplicant.Rows[0]["applicant_fname"].ToString();
                        txtApplicantMName.Text = dtSelectedApplicant.Rows[0]["applicant_mname"].ToString();
                        txtApplicantLName.Text = dtSelectedApplicant.Rows[0]["applicant_lname"].ToString();
                        txtApplicantTopanName.Text = dtSelectedApplicant.Rows[0]["applicant_topanname"].ToString();

                        txtApplicantFName.Enabled = false;
                        txtApplicantMName.Enabled = false;
                        txtApplicantLName.Enabled = false;
                        txtApplicantTopanName.Enabled = false;
                        txtApplicantFNameEn.Text = dtSelectedApplicant.Rows[0]["applicant_fname_en"].ToString();
                        txtApplicantMNameEn.Text = dtSelectedApplicant.Rows[0]["applicant_mname_en"].ToString();
                        txtApplicantLNameEn.Text = dtSelectedApplicant.Rows[0]["applicant_lname_en"].ToString();
                        txtApplicantTopanNameEn.Text = dtSelectedApplicant.Rows[0]["applicant_topanname_en"].ToString();
                        txtApplicantMob.Text = dtSelectedApplicant.Rows[0]["applicant_mob"].ToString();
                        txtApplicantEmail.Text = dtSelectedApplicant.Rows[0]["applicant_email"].ToString();
                    }
                    // The date comes from the first row only, already in dd/MM/yyyy text from
                    // to_char. dt_mutseller holds the whole table, and mergeflag is set to 1 only
                    // when rows exist.
                    if (dtWaras != null && dtWaras.Rows.Count > 0)
                    {
                        lblDeathDate.Visible = true;
                        lblStarDeathDate.Visible = true;
                        txtDeathDate.Text = dtWaras.Rows[0]["mayat_date"].ToString();
                        Session["dt_mutseller"] = dtWaras;
                        Session["mergeflag"] = 1;
                    }
                    // Both session tables get the distinct rows of the column set that btnAddKhataNo
                    // builds and the save reads: khata number, tenant name, survey, names and pins. The column names must match
                    // the aliases selected in the queries above, or ToTable throws when it cannot
                    // find a column.
                    Session["dtSelectedNameKhataNoAllDelEd"] = dtWaras.DefaultView.ToTable(true, "khata_no", "tenant_name", "survey", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
                    // ToTable builds a new table on each call, so this key and the one above hold
                    // separate tables that can be edited independently.
                    Session["dtSelectedNameKhataNoAll"] = dtWaras.DefaultView.ToTable(true, "khata_no", "tenant_name", "survey", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
                    // Stored whether or not it has rows; the grid below is only built when it
                    // does.
                    Session["dt_mutbuyer"] = dtWaras1;
                    PanelUploadDocs.Visible = false;
                    // Every heir row is copied into the display grid, under Marathi
                    // column headers that the grid and the session copy depend on.
                    if (dtWaras1 != null && dtWaras1.Rows.Count > 0)
                    {
                        // This local table hides the dt field of the same name. Session dt below
                        // receives this local table, not the field.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("वारस क्र.");
                        dt.Columns.Add("प्रथम नाव");
                        dt.Columns.Add("वडील/पतीचे नाव");
                        dt.Columns.Add("आडनाव");
                        dt.Columns.Add("टोपण नाव");
                        dt.Columns.Add("प्रथम नाव(English)");
                        dt.Columns.Add("वडील/पतीचे नाव(English)");
                        dt.Columns.Add("आडनाव(English)");
                        dt.Columns.Add("टोपण नाव(English)");
                        dt.Columns.Add("धर्म");
                        dt.Columns.Add("जन्मदिनांक");
                        dt.Columns.Add("वय");
                        dt.Columns.Add("महिने");
                        dt.Columns.Add("मोबाईल");
                        dt.Columns.Add("आधार");
                        dt.Columns.Add("अपाक नाव");
                        dt.Columns.Add("पिनकोड");
                        dt.Columns.Add("राज्य");
                        dt.Columns.Add("जिल्हा");
                        dt.Columns.Add("तालुका");
                        dt.Columns.Add("पोस्ट ऑफिस");
                        dt.Columns.Add("गाव");
                        dt.Columns.Add("address1");
                        dt.Columns.Add("address2");
                        dt.Columns.Add("नाते वर्ग");
                        dt.Columns.Add("नाते");




                        // One display row per detail row, in the order the query returned them.
                        for (int r = 0; r < dtWaras1.Rows.Count; r++)
                        {
                        DataRow dtSelect = dt.NewRow();





                        dtSelect["वारस क्र."] = dtWaras1.Rows[r]["WarasKulNo"].ToString();
                        dtSelect["प्रथम नाव"] = dtWaras1.Rows[r]["fname"].ToString();
                        dtSelect["वडील/पतीचे नाव"] = dtWaras1.Rows[r]["mname"].ToString();
                        dtSelect["आडनाव"] = dtWaras1.Rows[r]["lname"].ToString();
                        dtSelect["टोपण नाव"] = dtWaras1.Rows[r]["topanname"].ToString();
                        dtSelect["प्रथम नाव(English)"] = dtWaras1.Rows[r]["waras_kul_fname_en"].ToString();
                        dtSelect["वडील/पतीचे नाव(English)"] = dtWaras1.Rows[r]["waras_kul_mname_en"].ToString();
                        dtSelect["आडनाव(English)"] = dtWaras1.Rows[r]["waras_kul_lname_en"].ToString();
                        dtSelect["टोपण नाव(English)"] = dtWaras1.Rows[r]["waras_kul_topanname_en"].ToString();
                        dtSelect["धर्म"] = dtWaras1.Rows[r]["relg_name"].ToString();

                        // An empty dob leaves the date cell null. Otherwise dd/MM/yyyy text is
                        // reordered to month first, e.g. 05/11/1980 becomes 11/05/1980. ParseExact
                        // throws if the text does not match the pattern.
                        if (Convert.ToString(dtWaras1.Rows[r]["dob"]) != "")
                        {
                            DateTime d1;
                            d1 = DateTime.ParseExact(dtWaras1.Rows[r]["dob"].ToString(), "dd/MM/yyyy", null);
                            dtSelect["जन्मदिनांक"] = d1.ToString("MM/dd/yyyy");
                        }
                        // The age is converted to a number, so a null or non-numeric age stops the
                        // load with an exception rather than leaving the cell blank.
                        dtSelect["वय"] = Convert.ToInt32(dtWaras1.Rows[r]["age"]);
                        dtSelect["महिने"] = dtWaras1.Rows[r]["months"].ToString();
                        dtSelect["मोबाईल"] = dtWaras1.Rows[r]["mobileno"].ToString();
                        dtSelect["आधार"] = dtWaras1.Rows[r]["adhar"].ToString();
                        // The first three parts are joined with single spaces and the topan name
                        // is appended directly, so parts A, B, C, D give "A B CD".
                        dtSelect["अपाक नाव"] = dtWaras1.Rows[r]["apak_fname"].ToString() + " " + dtWaras1.Rows[r]["apak_mname"].ToString() + " " + dtWaras1.Rows[r]["apak_lname"].ToString() + dtWaras1.Rows[r]["apak_topanname"].ToString();
                        dtSelect["पिनकोड"] = dtWaras1.Rows[r]["pincode"].ToString();
                        dtSelect["राज्य"] = dtWaras1.Rows[r]["State"].ToString();
                        dtSelect["जिल्हा"] = dtWaras1.Rows[r]["District"].ToString();
                        dtSelect["तालुका"] = dtWaras1.Rows[r]["Taluka"].ToString();
                        dtSelect["पोस्ट ऑफिस"] = dtWaras1.Rows[r]["Taluka"].ToString();
                        dtSelect["गाव"] = dtWaras1.Rows[r]["Village"].ToString();
                        dtSelect["address1"] = dtWaras1.Rows[r]["address1"].ToString();
                        dtSelect["address2"] = dtWaras1.Rows[r]["addresseline2"].ToString();
                        dtSelect["नाते वर्ग"] = dtWaras1.Rows[r]["relationwith_mayat"].ToString();
                        dtSelect["नाते"] = dtWaras1.Rows[r]["nate"].ToString();


                        dt.Rows.Add(dtSelect);
                        }
                        // Binding happens after every row is added. Session dt keeps the same
                        // table so later postbacks can rebind without querying again.
                        gdvWarasNames.DataSource = dt;
                        gdvWarasNames.DataBind();
                        PanelWarasGrid.Visible = true;
                        btnWarasNames.Visible = true;
                        Session["dt"] = dt;

                        // Turns off the lnkbtnSelect link in every grid row. The cast and the
                        // Enabled call expect each row to contain a LinkButton with that ID; a row
                        // without one throws.
                        for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
                        {
                            ((LinkButton)(gdvWarasNames.Rows[i].FindControl("lnkbtnSelect"))).Enabled = false;
                        }

                    }

                    // The box is shown only when a date was loaded, i.e. when the waras query
                    // returned at least one row.
                    if (txtDeathDate.Text != String.Empty)
                    {
                        txtDeathDate.Visible = true;
                    }

                    // Takes the first table of what searchFiles returns for the application id.
                    // The id is read from Session again, not from the quote-escaped copy.
                    dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];


                    if (dtFiles != null)
                    {
                        // The file grid is bound only when files exist, but Session dtFiles is
                        // written even when the table is empty.
                        if (dtFiles.Rows.Count > 0)
                        {

                            gdvFiles.DataSource = dtFiles;
                            gdvFiles.DataBind();
                        }
                    }
                    Session["dtFiles"] = dtFiles;
                    // Copies the id under a second key, so later reads of applicationid_new see
                    // the application loaded here.
                    Session["applicationid_new"] = Session["app_id"];
                    bindDocList();
                    PanelUploadDocs.Visible = false;
                    PanelEditDocs.Visible = true;
                    // The id is written into the script unquoted, so an id of 1234 produces
                    // setApplnID(1234); in the page's startup script.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "setApplnID(" + Convert.ToString(Session["app_id"]) + ");", true);

                    // When Session tab4 is 4, the client also runs btnNextClick1 at startup, after
                    // the same page load that filled the form.
                    if (Convert.ToInt32(Session["tab4"]) == 4)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);
                    }
                }

                // Set on every first request that is not redirected, including those where Session
                // form is not 1 and nothing was loaded.
                Session["pageVal"] = 1;

            }

        }
    }
}
