/*
 * Code-behind for a page that reopens a saved application in read-only form, filling its controls
 * from the database and the session. Caching is switched off during page_Init, and the view state
 * is tied to the session during OnInit. On the first GET, Page_Load checks for a logged-in user
 * and the session "form" flag. It then loads applicant, deceased-record and heir rows for the
 * session's app_id and binds them to grids. Those tables are also saved in the session so that
 * later postbacks can reuse them without querying again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PdeClassLibrary;

namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {
        bool sent = false;
        double months;
        int years;
        int agemnths;
        long applicationid;
        int fileNo;
        string[] _FileName; byte[] file; string filepath, sysFormat;
        string feeValue;
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (User.Identity.IsAuthenticated)
            {
                // Binds view state to this session: if view state produced under one session ID is
                // posted back under another, it fails the view state MAC check. This only applies
                // to authenticated users.
                this.ViewStateUserKey = Session.SessionID;
            }
        }

        protected void page_Init(object sender, EventArgs e)
        {

            // Runs the base pre-init logic from inside the Init handler, before the cache headers
            // below are written.
            base.OnPreInit(e);

            // The expiry is set one day in the past, and SetNoStore and revalidation are added.
            // Together these make browsers and proxies refetch the page instead of showing a
            // stored copy, for example after the user logs out and presses Back.
            HttpContext.Current.Response.Cache.SetExpires(DateTime.UtcNow.AddDays(-1));

            HttpContext.Current.Response.Cache.SetValidUntilExpires(false);

            HttpContext.Current.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);

            HttpContext.Current.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);

            HttpContext.Current.Response.Cache.SetNoStore();

        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // The help popup is closed at the start of every request, postbacks included.
            MPEhelp.Hide();
            if (IsPostBack)
            {
                // The client keeps the active tab name in the TabName hidden field. Reading the
                // posted value back lets the page reopen on the same tab after a postback.
                TabName.Value = Request.Form[TabName.UniqueID];
            }
            // Equivalent to !IsPostBack: everything below runs only on the first GET of the page.
            if (!IsPostBack == true)
            {
                this.Page.MaintainScrollPositionOnPostBack = true;
                // District, taluka and village names are shown from the session. Convert.ToString
                // turns a missing key into an empty label instead of throwing.
                lblDistrict.Text = Convert.ToString(Session["d_name"]);
                lblTaluka.Text = Convert.ToString(Session["t_name"]);
                lblVillage.Text = Convert.ToString(Session["v_name"]);

                if (Session["username"] == null)
                {
                    // Response.Redirect with a single argument ends the response, so the setting
                    // of pageVal at the end of this block is not reached for users who are not
                    // logged in.
                    Response.Redirect("~\\frm_unAuthorizedAccess.aspx");

                }

                else if (Convert.ToInt32(Session["form"]) == 1)
                {

                    // Form mode 1 shows an existing application; this checkbox and the applicant
                    // name boxes below are locked so they cannot be edited.
                    lblchkWarasApplicant.Enabled = false;
                    // Single quotes in the id are doubled because the id is concatenated straight
                    // into the filter strings passed to funReturnData.
                    string appid = Session["app_id"].ToString().Replace("'", "''");
                    DataTable dtFilldeatl = new DataTable();
                    DataTable dt_mutseller = new DataTable();
                    DataTable dt_mutbuyer = new DataTable();
                    if (Convert.ToString(Session["dashboardtype"]) == "S")
                    {
                        // Dashboard type "S" reads the final tables. Note that the "RS" check
                        // below is a separate if/else, so for "S" its else branch also runs and
                        // replaces these three tables with the draft-table results.
                        dtFilldeatl = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + appid + "'", "");
                        dt_mutseller = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras", "ccode, application_id, waras_id, mut_type,TRIM(CONCAT(mayat_fname,' ',mayat_mname,' ',mayat_lname,' ',mayat_topanname)) as name, mayat_fname , mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, mayat_fullname_sp, khata_no as \"खाता क्रमांक\", khata_no as खाता_क्रमांक, usrno as WarasNo, to_char(mayat_date,'dd/MM/yyyy') as mayat_date,  numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,  survey, remarks ", "waras_id='" + appid + "'", "");
                        dt_mutbuyer = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_details", "usrno as WarasNo, waras_fname as fname, waras_mname as mname, waras_lname as lname, waras_topanname as topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en,to_char(waras_dob,'dd/MM/yyyy') as dob , waras_ageyears as age, waras_agemonths as months, mobileno,  adharno as adhar, apak_fname||apak_mname||apak_lname||apak_topanname as apak,apak_fname, apak_mname, apak_lname, apak_topanname,pincode, state_name as State, dist_name as District, tal_name as Taluka, villg_name as Village, addresseline1 as address1 , addresseline2, relationwith_mayat, relationwith_mayat1 as nate, relg_id, relg_name ", "waras_id='" + appid + "'", "");

                    }
                    if (Convert.ToString(Session["dashboardtype"]) == "RS")
                    {
                        // Type "RS" reads the final tables and also returns waras_tharav_kra and
                        // latefee. The deceased name is aliased to the localized name column and
                        // the name parts to fname, mname, lname and topan_name, which the distinct
                        // tables built further down depend on.
                        dtFilldeatl = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + appid + "'", "");
                        dt_mutseller = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras", "ccode, application_id, waras_id, mut_type,TRIM(CONCAT(mayat_fname,' ',mayat_mname,' ',mayat_lname,' ',mayat_topanname)) as नाव, mayat_fname as fname, mayat_mname as mname, mayat_lname as lname, mayat_topanname as topan_name, mayat_fullname, mayat_fullname_sp, khata_no as \"खाता क्रमांक\",khata_no as खाता_क्रमांक, usrno as WarasNo, to_char(mayat_date,'dd/MM/yyyy') as mayat_date,  numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,  survey, waras_tharav_kra,latefee,remarks ", "waras_id='" + appid + "'", "");
                        dt_mutbuyer = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_details", "usrno as WarasNo, waras_fname as fname, waras_mname as mname, waras_lname as lname, waras_topanname as topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, to_char(waras_dob,'dd/MM/yyyy') as dob , waras_ageyears as age, waras_agemonths as months, mobileno, adharno as adhar, apak_fname||apak_mname||apak_lname||apak_topanname as apak,apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name as State, dist_name as District, tal_name as Taluka, villg_name as Village, addresseline1 as address1 ,addresseline2, relationwith_mayat, relationwith_mayat1 as nate, relg_id, relg_name ", "waras_id='" + appid + "'", "");
                        // Only on the RS path is the heir table also stored as dtSelectedPins.
                        Session["dtSelectedPins"] = dt_mutbuyer;

                    }

                    else
                    {
                        // Any type other than "RS" reads the draft tables, using the same column
                        // aliases as the RS query.
                        dtFilldeatl = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_application_draft", "applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en ", "application_id='" + appid + "'", "");
                        dt_mutseller = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_Draft", "ccode, application_id, waras_id, mut_type,TRIM(CONCAT(mayat_fname,' ',mayat_mname,' ',mayat_lname,' ',mayat_topanname)) as नाव, mayat_fname as fname, mayat_mname as mname, mayat_lname as lname, mayat_topanname as topan_name, mayat_fullname, mayat_fullname_sp, khata_no as \"खाता क्रमांक\",khata_no as खाता_क्रमांक, usrno as WarasNo, to_char(mayat_date,'dd/MM/yyyy') as mayat_date,  numeric_pin, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,  survey, remarks ", "waras_id='" + appid + "'", "");
                        dt_mutbuyer = objcon.funReturnData("pdedb_lr", "mhror_pde.pde_waras_details_draft ", "usrno as WarasNo, waras_fname as fname, waras_mname as mname, waras_lname as lname, waras_topanname as topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, to_char(waras_dob,'dd/MM/yyyy') as dob , waras_ageyears as age, waras_agemonths as months, mobileno, adharno as adhar, apak_fname||apak_mname||apak_lname||apak_topanname as apak,apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name as State, dist_name as District, tal_name as Taluka, villg_name as Village, addresseline1 as address1 ,addresseline2, relationwith_mayat, relationwith_mayat1 as nate, relg_id, relg_name ", "waras_id='" + appid + "'", "");

                    }
                    // The first applicant row fills the form; when no row comes back, the boxes
                    // stay empty.
                    if (dtFilldeatl != null && dtFilldeatl.Rows.Count > 0)
                    {
                        txtApplicantFName.Text = dtFilldeatl.Rows[0]["applicant_fname"].ToString();
                        txtApplicantMName.Text = dtFilldeatl.Rows[0]["applicant_mname"].ToString();
                        txtApplicantLName.Text = dtFilldeatl.Rows[0]["applicant_lname"].ToString();
                        txtApplicantTopanName.Text = dtFilldeatl.Rows[0]["applicant_topanname"].ToString();
                        txtApplicantFName.Enabled = false;
                        txtApplicantMName.Enabled = false;
                        txtApplicantLName.Enabled = false;
                        txtApplicantTopanName.Enabled = false;
                        txtApplicantFNameEn.Text = dtFilldeatl.Rows[0]["applicant_fname_en"].ToString();
                        txtApplicantMNameEn.Text = dtFilldeatl.Rows[0]["applicant_mname_en"].ToString();
                        txtApplicantLNameEn.Text = dtFilldeatl.Rows[0]["applicant_lname_en"].ToString();
                        txtApplicantTopanNameEn.Text = dtFilldeatl.Rows[0]["applicant_topanname_en"].ToString();
                        txtApplicantMob.Text = dtFilldeatl.Rows[0]["applicant_mob"].ToString();
                        txtApplicantEmail.Text = dtFilldeatl.Rows[0]["applicant_email"].ToString();

                    }
                    // The first deceased row supplies the death date and khata number.
                    if (dt_mutseller != null && dt_mutseller.Rows.Count > 0)
                    {
                        lblDeathDate.Visible = true;
                        lblStarDeathDate.Visible = true;
                        txtDeathDate.Text = dt_mutseller.Rows[0]["mayat_date"].ToString();
                        // A null or empty khata number is shown as "0". Convert.ToString turns
                        // DBNull into an empty string, so both cases take this branch.
                        if (Convert.ToString(dt_mutseller.Rows[0]["खाता_क्रमांक"]) == "")
                        {
                            txtNavaneshodha.Text = "0";
                        }
                        else
                        {
                            txtNavaneshodha.Text = dt_mutseller.Rows[0]["खाता_क्रमांक"].ToString();
                        }
                       
                        // The raw deceased table and mergeflag = 1 are stored for use by later
                        // postbacks.
                        Session["dt_mutseller"] = dt_mutseller;
                        Session["mergeflag"] = 1;
                        // ToTable(true, ...) keeps only distinct khata-number/name pairs. For
                        // example, three rows with khata 12 and the same name show as one grid
                        // row.
                        gdvSelectedKhataNo.DataSource = dt_mutseller.DefaultView.ToTable(true, "खाता क्रमांक", "नाव");
                        gdvSelectedKhataNo.DataBind();
                        PanelgdvSelectedKhataNo.Visible = true;
                    }
                    // Two distinct tables with khata, name, name parts and pin columns are built.
                    // Each ToTable call returns a new DataTable, so the two session entries are
                    // separate objects and changing one leaves the other as loaded.
                    Session["dtSelectedNameKhataNoAllDelEd"] = dt_mutseller.DefaultView.ToTable(true, "खाता क्रमांक", "नाव", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
                    Session["dtSelectedNameKhataNoAll"] = dt_mutseller.DefaultView.ToTable(true, "खाता क्रमांक", "नाव", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
                    Session["dt_mutbuyer"] = dt_mutbuyer;
                    PanelUploadDocs.Visible = false;
                    // The heir rows are copied into a table with localized display headers, and
                    // that table is bound to the heir grid.
                    if (dt_mutbuyer != null && dt_mutbuyer.Rows.Count > 0)
                    {
                        DataTable dtbuyerName = new DataTable();
                        dtbuyerName.Columns.Add("वारस क्र.");
                        dtbuyerName.Columns.Add("प्रथम नाव");
                        dtbuyerName.Columns.Add("वडील/पतीचे नाव");
                        dtbuyerName.Columns.Add("आडनाव");
                        dtbuyerName.Columns.Add("टोपण नाव");
                        dtbuyerName.Columns.Add("प्रथम नाव(English)");
                        dtbuyerName.Columns.Add("वडील/पतीचे नाव(English)");
                        dtbuyerName.Columns.Add("आडनाव(English)");
                        dtbuyerName.Columns.Add("टोपण नाव(English)");
                        dtbuyerName.Columns.Add("धर्म");
                        dtbuyerName.Columns.Add("जन्मदिनांक");
                        dtbuyerName.Columns.Add("वय");
                        dtbuyerName.Columns.Add("महिने");
                        dtbuyerName.Columns.Add("मोबाईल");
                        dtbuyerName.Columns.Add("आधार");
                        dtbuyerName.Columns.Add("अपाक नाव");
                        dtbuyerName.Columns.Add("पिनकोड");
                        dtbuyerName.Columns.Add("राज्य");
                        dtbuyerName.Columns.Add("जिल्हा");
                        dtbuyerName.Columns.Add("तालुका");
                        dtbuyerName.Columns.Add("पोस्ट ऑफिस");
                        dtbuyerName.Columns.Add("गाव");
                        dtbuyerName.Columns.Add("address1");
                        dtbuyerName.Columns.Add("address2");
                        dtbuyerName.Columns.Add("नाते वर्ग");
                        dtbuyerName.Columns.Add("नाते");
                        // One display row is built per heir row, in the order the query returned
                        // them.
                        for (int r = 0; r < dt_mutbuyer.Rows.Count; r++)
                        {
                        DataRow dr = dtbuyerName.NewRow();
                        dr["वारस क्र."] = (dt_mutbuyer.Rows[r]["WarasNo"].ToString());
                        dr["प्रथम नाव"] = (dt_mutbuyer.Rows[r]["fname"].ToString());
                        dr["वडील/पतीचे नाव"] = (dt_mutbuyer.Rows[r]["mname"].ToString());
                        dr["आडनाव"] = (dt_mutbuyer.Rows[r]["lname"].ToString());
                        dr["टोपण नाव"] = (dt_mutbuyer.Rows[r]["topanname"].ToString());
                        dr["प्रथम नाव(English)"] = (dt_mutbuyer.Rows[r]["waras_fname_en"].ToString());
                        dr["वडील/पतीचे नाव(English)"] = (dt_mutbuyer.Rows[r]["waras_mname_en"].ToString());
                        dr["आडनाव(English)"] = (dt_mutbuyer.Rows[r]["waras_lname_en"].ToString());
                        dr["टोपण नाव(English)"] = (dt_mutbuyer.Rows[r]["waras_topanname_en"].ToString());
                        dr["धर्म"] = (dt_mutbuyer.Rows[r]["relg_name"].ToString());
                        // The birth date is only set when present; otherwise that cell stays
                        // DBNull.
                        if (Convert.ToString(dt_mutbuyer.Rows[r]["dob"]) != "")
                        {
                            // The query formats dob as dd/MM/yyyy, and this line rewrites it as
                            // MM/dd/yyyy. For example, "05/03/1990" becomes "03/05/1990".
                            // ParseExact throws FormatException if the text does not match the
                            // pattern.
                            dr["जन्मदिनांक"] = DateTime.ParseExact(dt_mutbuyer.Rows[r]["dob"].ToString(), "dd/MM/yyyy", null).ToString("MM/dd/yyyy");
                        }
                        // Convert.ToInt32 on a DBNull age would throw InvalidCastException, so
                        // every heir row needs an age value.
                        dr["वय"] = Convert.ToInt32(dt_mutbuyer.Rows[r]["age"]);
                        dr["महिने"] = dt_mutbuyer.Rows[r]["months"].ToString();
                        dr["मोबाईल"] = (dt_mutbuyer.Rows[r]["mobileno"].ToString());
                        dr["आधार"] = (dt_mutbuyer.Rows[r]["adhar"].ToString());
                        // The apak name joins the first three parts with spaces and appends the
                        // topanname part with no separator. For example, "A", "B", "C", "D" gives
                        // "A B CD".
                        dr["अपाक नाव"] = dt_mutbuyer.Rows[r]["apak_fname"].ToString() + " " + dt_mutbuyer.Rows[r]["apak_mname"].ToString() + " " + dt_mutbuyer.Rows[r]["apak_lname"].ToString() + dt_mutbuyer.Rows[r]["apak_topanname"].ToString();
                        dr["पिनकोड"] = (dt_mutbuyer.Rows[r]["pincode"].ToString());
                        dr["राज्य"] = (dt_mutbuyer.Rows[r]["State"].ToString());
                        dr["जिल्हा"] = (dt_mutbuyer.Rows[r]["District"].ToString());
                        dr["तालुका"] = (dt_mutbuyer.Rows[r]["Taluka"].ToString());
                        // The post office column is filled from the Taluka value, so it always
                        // shows the same text as the taluka column.
                        dr["पोस्ट ऑफिस"] = (dt_mutbuyer.Rows[r]["Taluka"].ToString());
                        dr["गाव"] = (dt_mutbuyer.Rows[r]["Village"].ToString());
                        dr["address1"] = (dt_mutbuyer.Rows[r]["address1"].ToString());
                        dr["address2"] = (dt_mutbuyer.Rows[r]["addresseline2"].ToString());
                        dr["नाते वर्ग"] = (dt_mutbuyer.Rows[r]["relationwith_mayat"].ToString());
                        dr["नाते"] = (dt_mutbuyer.Rows[r]["nate"].ToString());
                        dtbuyerName.Rows.Add(dr);
                        }
                        gdvWarasNames.DataSource = dtbuyerName;
                        gdvWarasNames.DataBind();
                        PanelWarasGrid.Visible = true;
                        btnWarasNames.Visible = true;
                        // The display table is stored under "dt" so postbacks can rebind the grid
                        // without querying again.
                        Session["dt"] = dtbuyerName;

                        // Each row's select link is disabled so heirs on an opened application
                        // cannot be picked for editing. This relies on every grid row having a
                        // lnkbtnSelect control, since the cast result is used without a null
                        // check.
                        for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
                        {
                            LinkButton delbtn = (LinkButton)gdvWarasNames.Rows[i].FindControl("lnkbtnSelect");
                            delbtn.Enabled = false;
                        }


                    }

                    // The death date box is shown only when a date was loaded.
                    if (txtDeathDate.Text != string.Empty)
                    {
                        txtDeathDate.Visible = true;
                    }

                    // Uploaded documents for the application are fetched. The grid is bound only
                    // when rows exist, but the table is saved to the session either way.
                    dtFiles = searchFiles(Session["app_id"].ToString()).Tables[0];
                    if (dtFiles != null && dtFiles.Rows.Count > 0)
                    {
                        gdvFiles.DataSource = dtFiles;
                        gdvFiles.DataBind();
                    }
                    Session["dtFiles"] = dtFiles;
                    // The current app_id is copied to applicationid_new, which other handlers can
                    // read as the active application.
                    Session["applicationid_new"] = Session["app_id"];
                    bindDocList();
                    // The edit-documents panel replaces the upload panel for an existing
                    // application.
                    PanelUploadDocs.Visible = false;
                    PanelEditDocs.Visible = true;
                    // The application id is written into the startup script as a bare JavaScript
                    // argument, so the client-side setApplnID receives it as a literal value.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "setApplnID(" + Convert.ToString(Session["app_id"]) + ");", true);
                    // When the session marks tab 4, the client-side btnNextClick1 runs on load and
                    // moves the page forward a step.
                    if (Convert.ToInt32(Session["tab4"]) == 4)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "Popup", "btnNextClick1();", true);

                    }

                }
                // pageVal is set to 1 on every first load that is not redirected, whatever the
                // form mode.
                Session["pageVal"] = 1;
            }
        }
    }
}
