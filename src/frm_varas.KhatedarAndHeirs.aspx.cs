/*
 * Drives the khatedar search and heir-entry side of the heir-registration page. A search calls the
 * EfPdeWService client by khata number or by name, and merges results into Session["dsnamesAll"].
 * Picking a khatedar lists their khata numbers. btnSave_Click adds or edits heirs in the session
 * table Session["dt"], checking for duplicate names. Document upload depends on btnUpload_Click
 * having set the application id that FilebtnClick uses for folder and file names. The page culture
 * is set from Session["language"].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Data;
using System.Drawing.Imaging;
using System.Threading;
using System.Globalization;
using AjaxControlToolkit;

namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {
        #region Bind DocList
        /// <summary>
        /// Fills ddlDocSelect with the document types for the session's mutation type and leaves
        /// out those already uploaded. If "dtFiles" holds files, the list shows only the types
        /// still missing.
        /// </summary>
        protected void bindDocList()
        {
            dt_doclist = objcon.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + Convert.ToString(Session["muttype"]).Replace("'", "''") + "'", "");
            // dt_docbind gets its two columns only the first time, while it still has none.
            if (dt_docbind.Columns.Count <= 0)
            {
                dt_docbind.Columns.Add("doc_id");
                dt_docbind.Columns.Add("doc_name_mr");
            }

            dtFiles = (DataTable)Session["dtFiles"];

            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                for (int i = 0; i < dtFiles.Rows.Count; i++)
                {

                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {
                        // Select returns an array, so rows can be removed from dt_doclist while
                        // looping over it. Every doc whose doc_name_mr equals an uploaded filename
                        // is removed.
                        foreach (DataRow row in dt_doclist.Select("doc_name_mr='" + dtFiles.Rows[i]["filename"] + "'"))
                        {
                            dt_doclist.Rows.Remove(row);

                        }
                    }

                    // The list is rebound on every pass of the loop. The bind after the last file
                    // shows the fully filtered list. For example, types A, B and C with B uploaded
                    // show the placeholder, A and C.
                    ddlDocSelect.DataSource = dt_doclist;
                    Session["dt_docbind"] = dt_doclist;
                    ddlDocSelect.Items.Clear();
                    ddlDocSelect.DataTextField = "doc_name_mr";
                    ddlDocSelect.DataValueField = "doc_id";
                    ddlDocSelect.DataBind();
                    // Insert(string) gives the placeholder the same text and value, and it always
                    // sits at index 0.
                    ddlDocSelect.Items.Insert(0, "---निवडा---");
                }
            }
            else
            {

                // With no uploaded files, the full document list for the mutation type is bound.
                ddlDocSelect.DataSource = dt_doclist;
                Session["dt_docbind"] = dt_doclist;
                ddlDocSelect.Items.Clear();
                ddlDocSelect.DataTextField = "doc_name_mr";
                ddlDocSelect.DataValueField = "doc_id";
                ddlDocSelect.DataBind();
                ddlDocSelect.Items.Insert(0, "---निवडा---");
            }
        }
        #endregion

        #region Initialise Thread Culture
        /// <summary>
        /// The UI culture is mr-IN only when Session["language"] is exactly "mr-IN". Otherwise it
        /// is en-US.
        /// </summary>
        protected override void InitializeCulture()
        {
            if (Convert.ToString(Session["language"]) == "mr-IN")
            {
                SetUICulture("mr-IN");
            }
            else
            {
                SetUICulture("en-US");
            }
            this.Controls.Clear();
            base.InitializeCulture();
        }

        public void SetUICulture(string Culture)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Culture);
            // CurrentCulture is always en-US whatever the UI language, so parsing and formatting
            // of numbers and dates stay the same in both languages.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            base.InitializeCulture();
        }

        #endregion

        #region btnUpload_Click
        /// <summary>
        /// Sets Session["applicationid"] for FilebtnClick. Form 1 reuses Session["app_id"], and any
        /// other form takes a new id from funReturnApplnId on every click.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = (Int64)(objcon.funReturnApplnId());
            }
            Session["applicationid"] = applicationid;
        }
        #endregion

        #region Upload Events & FilebtnClick
        /// <summary>
        /// Saves one uploaded PDF under a per-application folder. The file name starts with the
        /// application id and a running file number, followed by the original name and the document
        /// label.
        /// </summary>
        public void FilebtnClick(AsyncFileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            // Form 1 uses Session["app_id"]. Every other form needs Session["applicationid"], as
            // set by btnUpload_Click.
            applicationid = Convert.ToInt32(Session["form"]) == 1 ? Convert.ToInt64(Session["app_id"]) : Convert.ToInt64(Session["applicationid"]);
            string name = Convert.ToString(Session["mutname"]);

            // The folder is drive\PDE UPLOADS\district\taluka\village\{id}_{mutname}, built from
            // session values.
            string path = drive + "\\PDE UPLOADS\\" + System.Convert.ToString(Session["d_name"]) + "\\" + System.Convert.ToString(Session["t_name"]) + "\\" + System.Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + name;
           
            if (filecontrol.HasFile)
            {
                string fileName = System.IO.Path.GetFileName(filecontrol.PostedFile.FileName);
                String onlyfilename = System.IO.Path.GetFileNameWithoutExtension(fileName);
                string fileExt = System.IO.Path.GetExtension(fileName).ToLower();
                HttpPostedFile myfile = filecontrol.PostedFile;
                int nFileLen = myfile.ContentLength;
                // Only a .pdf extension is accepted, compared in lower case. Other extensions are
                // silently ignored.
                if (fileExt == ".pdf")
                {
                    // Files must be smaller than 1,000,000 bytes.
                    if (nFileLen < 1000000)
                    {
                        try
                        {
                            // CreateDirectory does nothing if the folder already exists, so repeat
                            // uploads go into the same folder.
                            System.IO.Directory.CreateDirectory(path);
                            fileNo = Convert.ToInt32(Session["fileNo"]) + 1;
                            // For example, id 5, previous fileNo 2, "deed.PDF" and label "X" give
                            // "5#3#deed#X.pdf".
                            filecontrol.SaveAs(path + "\\" + applicationid +"#"+ fileNo +"#"+onlyfilename + "#" + lblDoc.Text + fileExt);

                            string Success = string.Empty;
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "size", "top.$get(\"" + lblMesg1.ClientID + "\").value='" + Success + "';", true);
                            // The counter is stored only after SaveAs succeeds, so a failed save
                            // does not use up a number.
                            Session["fileNo"] = fileNo;
                        }
                        catch (Exception Ex)
                        {
                            // Errors from folder creation or saving are shown in the status label
                            // instead of being rethrown.
                            statuslbl.Text = "Upload status: The file could not be uploaded. The following error occured: " + Ex.Message;
                        }
                    }
                    else
                    {
                        string Error = "फाईल साईझ ३०० kb पेक्षा कमी असावी";
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "size", "top.$get(\"" + lblMesg1.ClientID + "\").value='" + Error + "';", true);
                    }
                }
            }
            
        }
#endregion

        #region Search
        /// <summary>
        /// Searches khatedars through the web service in the session's district, taluka and
        /// village. Text that parses as an integer is searched as a khata number, and anything else
        /// as a name.
        /// </summary>
        protected void BtnSearchKhatedar_Click(object sender, EventArgs e)
        {
            Int32 num = 0;
            string Navansh = txtNavaneshodha.Text.Trim();//I/P
            DataSet ds = new DataSet();
            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);
            CalroMex.EfPdeWService.IxdaVoPdeClient myService = new CalroMex.EfPdeWService.IxdaVoPdeClient();
            if (Int32.TryParse(txtNavaneshodha.Text.Trim(), out num) == true)
            {

                 ds = (DataSet)(myService).GetSubServeyByKhataNo(d_code.ToString().Trim(), t_code.ToString().Trim(), v_code.ToString().Trim(), Convert.ToInt32(num), "B", "", "", "", "");
                
            }
            else
            {
                 ds = (DataSet)(myService).GetSubServeyByName(d_code, t_code, v_code, Navansh, "B", "", "", "", "");
          
            }
            // Tables[0] is read directly, so the service must return at least one table.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // A service_isdone value of "False" in the first row is treated as a failed call,
                // and the user is asked to retry.
                if(ds.Tables[0].Rows[0]["service_isdone"].ToString()=="False")
                {
                    string strErrMsg = "कृपया पुन्हा प्रयत्न करा/Please try again";
                    ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowSuccessMesage('" + strErrMsg + "');", true);
                }
                else
                {
                // Distinct name combinations feed the khatedar dropdown.
                DataTable dtKhatedar = ds.Tables[0].DefaultView.ToTable(true, "name", "fname", "mname", "lname", "topan_name");
                // The computed column joins the name parts with '#'. For example, fname A, mname
                // B, lname C and an empty topan_name give "A#B#C#", which becomes the item value.
                dtKhatedar.Columns.Add(new DataColumn("fullname", System.Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));
                if (dtKhatedar.Rows.Count > 0)
                {

                    ddlKhatedar.DataSource = dtKhatedar;
                    ddlKhatedar.DataTextField = "name";
                    ddlKhatedar.DataValueField = "fullname";
                    ddlKhatedar.DataBind();
                    ddlKhatedar.Items.Insert(0, "---निवडा---");
                    ddlKhatedar.Enabled = true;
                }
                // Session["dsnames"] keeps only the latest search, for
                // ddlKhatedar_SelectedIndexChanged. Session["dsnamesAll"] collects every search
                // for btnDraft_Click.
                Session["dsnames"] = ds;
                DataSet dsnames1 = new DataSet();
                if (Session["dsnamesAll"] != null)
                {
                    dsnames1 = (DataSet)Session["dsnamesAll"];
                }
                if (dsnames1 != null && ds != null)
                {
                    // Merge with MissingSchemaAction.Add adds any columns from the new result that
                    // the accumulated set lacks.
                    dsnames1.Merge(ds, false, MissingSchemaAction.Add);
                   
                }
                else
                {
                    dsnames1 = ds;
                }
                Session["dsnamesAll"] = dsnames1;
                lblKhatedar.Visible = true;
                ddlKhatedar.Visible = true;
                }
            }
            else
            {
                // No results empties the dropdown and shows a not-found popup.
                ddlKhatedar.Items.Clear();
                string strErrMsg = "सदर नावाचा/खाता चा खातेदार  उपलब्ध नाही";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + strErrMsg + "');", true);

            }
            // Registers the Google transliteration setup for txtNavaneshodha again after each
            // search, with Ctrl+E as the toggle.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "setTextBoxText", "<script type='text/javascript'> " +
                    " google.load(elements, 1, {packages: transliteration});" +
                    " function onLoad() {" +
                    "    var options = {" +
                    "  sourceLanguage:" +
                    " google.elements.transliteration.LanguageCode.ENGLISH," +
                    "  destinationLanguage:" +
                    "  [google.elements.transliteration.LanguageCode.MARATHI]," +
                    "   shortcutKey: 'ctrl+e'," +
                    "   transliterationEnabled: true" +
                    "   };" +
                    " var control = new" +
                    " google.elements.transliteration.TransliterationControl(options);" +
                    "control.makeTransliteratable(['txtNavaneshodha']);" +
                    " }" +
                    " google.setOnLoadCallback(onLoad);" +
                    " </script>", false);
        }

        #endregion

        #region ddlKhatedar_SelectedIndexChanged
        /// <summary>
        /// Lists the khata numbers of the chosen khatedar. Rows from the latest search are filtered
        /// by the displayed name, and the death-date inputs are shown.
        /// </summary>
        protected void ddlKhatedar_SelectedIndexChanged(object sender, EventArgs e)
        {

            lblKhatedarName.Visible = true;
            lblKhatedarName.Text = ddlKhatedar.SelectedItem.ToString();
            DataSet ds = (DataSet)Session["dsnames"];
            DataTable dtDetails = new DataTable();
            dtDetails.Columns.Add("खाता क्रमांक");
            dtDetails.Columns.Add("fname");
            dtDetails.Columns.Add("mname");
            dtDetails.Columns.Add("lname");
            dtDetails.Columns.Add("topan_name");
            dtDetails.Columns.Add("pin");
            dtDetails.Columns.Add("pin1");
            dtDetails.Columns.Add("pin2");
            dtDetails.Columns.Add("pin3");
            dtDetails.Columns.Add("pin4");
            dtDetails.Columns.Add("pin5");
            dtDetails.Columns.Add("pin6");
            dtDetails.Columns.Add("pin7");
            dtDetails.Columns.Add("pin8");

            // The filter matches on the item text. Choosing the placeholder matches nothing, so
            // the khata grid is not rebound.
            foreach (DataRow row in ds.Tables[0].Select("name='" + ddlKhatedar.SelectedItem.Text.ToString() + "'"))
            {
                
                DataRow dRow = dtDetails.NewRow();
                dRow["खाता क्रमांक"] = row["khata_no"].ToString() ;
                dRow["fname"] = row["fname"].ToString();
                dRow["mname"] = row["mname"].ToString();
                dRow["lname"] = row["lname"].ToString();
                dRow["topan_name"] = row["topan_name"].ToString();
                dRow["pin"] = row["pin"].ToString();
                dRow["pin1"] = row["pin1"].ToString();
                dRow["pin2"] = row["pin2"].ToString();
                dRow["pin3"] = row["pin3"].ToString();
                dRow["pin4"] = row["pin4"].ToString();
                dRow["pin5"] = row["pin5"].ToString();
                dRow["pin6"] = row["pin6"].ToString();
                dRow["pin7"] = row["pin7"].ToString();
                dRow["pin8"] = row["pin8"].ToString();
                dtDetails.Rows.Add(dRow);
            }

            if (dtDetails.Rows.Count > 0)
            {
              
                    // The grid shows each khata number once, even when the khatedar appears in
                    // several rows for it.
                    gdvKhataNo.DataSource = dtDetails.DefaultView.ToTable(true, "खाता क्रमांक");
                    gdvKhataNo.DataBind();
                    // Session["khatano"] keeps the distinct name and pin details per khata number.
                    Session["khatano"] = dtDetails.DefaultView.ToTable(true, "खाता क्रमांक", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
               
            }
            lblKhatano.Visible = true;
            btnAddKhataNo.Visible = true;
            PanelgdvKhatedaNo.Visible = true;
            lblDeathDate.Visible = true;
            lblStarDeathDate.Visible = true;
            txtDeathDate.Visible = true;
        }
        #endregion

        #region btnAddWarasNames_Click
        /// <summary>
        /// Opens an empty heir entry form. It loads the class-1 relations and the religions, and
        /// enables row selection in the heir grid. Unlike the applicant-is-heir path, it leaves the
        /// name boxes editable and empty.
        /// </summary>
        protected void btnAddWarasNames_Click(object sender, EventArgs e)
        {
            PanelAddWarasNames2.Visible = true;
            PanelAddWarasNames4.Visible = true;
            PanelAddWarasNames5.Visible = true;
            btnSave.Text = "साठवा";
            btnSave.Enabled = true;
            gdvWarasNames.Columns[0].Visible = true;

            btnAdd.Visible = true;
            btnAdd.Text = "रद्द करा";
            enableWarasNamesTextbox();
            ddlWarasRelationM.Items.Clear();
            DataTable dtRelation = new DataTable();
            DataTable dtReligion = new DataTable();
            dtRelation = objcon.funReturnData("pdedb_lr", "mhror_pde.m_relation_sub", "rel_id,rel_sub_id,rel_sub_type", "rel_id=1", "rel_sub_id");
            dtReligion = objcon.funReturnData("pdedb_lr", "mhror_pde.m_religion", "relg_id,relg_name", "", "");
            ddlWarasRelationM.DataTextField = "rel_sub_type";
            ddlWarasRelationM.DataValueField = "rel_sub_id";
            ddlWarasRelationM.DataSource = dtRelation;
            ddlWarasRelationM.DataBind();
            ddlWarasRelationM.Items.Insert(0, new ListItem("---नाते निवडा---", "0"));
            for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
            {
                LinkButton lnkbtnSelect = (LinkButton)gdvWarasNames.Rows[i].FindControl("lnkbtnSelect");
                lnkbtnSelect.Enabled = true;
            }
            ddlReligion.DataTextField = "relg_name";
            ddlReligion.DataValueField = "relg_id";
            ddlReligion.DataSource = dtReligion;
            ddlReligion.DataBind();
            ddlReligion.Items.Insert(0, new ListItem("---धर्म निवडा---", "0"));
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "enableWarasDivs();enableWnames();", true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick();", true);
        }
        #endregion

        #region btnSave_Click
        /// <summary>
        /// The mode depends on btnSave's caption: the add caption appends a heir to Session["dt"],
        /// and the edit caption overwrites the row at ViewState["currentRowIndex"]. Any exception,
        /// such as a bad age or date, ends up in the catch and is shown as an alert.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();

                // If "dtWaras" exists, that same table object becomes Session["dt"] and dt, so
                // rows added below change it directly.
                if (Session["dtWaras"] != null)
                {
                    dt = (DataTable)Session["dtWaras"];
                    Session["dt"] = dt;
                }

                if ((btnSave.Text.Trim() == "साठवा"))
                {
                    #region When no records exist in gridview
                    // An empty heir grid means this is the first heir.
                    if (gdvWarasNames.Rows.Count == 0)
                    {
                        // With no "dtWaras", the 26-column heir table is created from scratch.
                        if (Session["dtWaras"] == null)
                        {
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
                            dt.Columns.Add("पोस्ट ऑफिस");
                            dt.Columns.Add("तालुका");
                            dt.Columns.Add("गाव");
                            dt.Columns.Add("address1");
                            dt.Columns.Add("address2");
                            dt.Columns.Add("नाते वर्ग");
                            dt.Columns.Add("नाते");
                        }

                        DataRow dRow = dt.NewRow();
                        // The first heir is always numbered 1.
                        dRow["वारस क्र."] =  1;
                        dRow["प्रथम नाव"] = txtWFname.Text.ToString();
                        dRow["वडील/पतीचे नाव"] = txtWMname.Text.ToString();
                        dRow["आडनाव"] = txtWLname.Text.ToString();
                        dRow["टोपण नाव"] = txtWTopanName.Text.ToString();
                        dRow["प्रथम नाव(English)"] = txtWFnameEn.Text.ToString().Trim();
                        dRow["वडील/पतीचे नाव(English)"] = txtWMnameEn.Text.ToString().Trim();
                        dRow["आडनाव(English)"] = txtWLnameEn.Text.ToString().Trim();
                        dRow["टोपण नाव(English)"] = txtWTopanNameEn.Text.ToString().Trim();
                        dRow["धर्म"] = ddlReligion.SelectedItem.ToString();
                        if (txtDOB.Text != "")
                        {
                            // The date is converted from dd/MM/yyyy input to MM/dd/yyyy, for
                            // example "05/03/1980" becomes "03/05/1980". An empty box leaves the
                            // cell empty, and a badly formatted date throws.
                            dRow["जन्मदिनांक"] = DateTime.ParseExact(txtDOB.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy");
                        }
                                                                       
                        // Convert.ToInt32 throws on an empty or non-numeric age, which stops the
                        // save through the catch.
                        dRow["वय"] = Convert.ToInt32(txtYears.Text);
                        dRow["महिने"] = 0;
                        dRow["मोबाईल"] = txtMobileno.Text.ToString();
                        dRow["आधार"] = txtAdharNo.Text.ToString();
                        dRow["अपाक नाव"] = txtApakFname.Text.ToString().Trim() + " " + txtApakMname.Text.ToString().Trim() + " " + txtApakLname.Text.ToString().Trim() + " " + txtApakTopanName.Text.ToString().Trim();
                        dRow["पिनकोड"] = txtPincode.Text.ToString().Trim();
                        dRow["राज्य"] = txtStateWaras.Text.ToString();
                        dRow["जिल्हा"] = txtDistWaras.Text.ToString();
                        dRow["पोस्ट ऑफिस"] = ddlTalWaras.SelectedValue.ToString();
                        dRow["तालुका"] = txtTalWaras.Text.ToString().Trim();
                        dRow["गाव"] = Convert.ToString(txtVillgWaras.Text.Trim());
                        dRow["address1"] = txtAddresslin1.Text.ToString();
                        dRow["address2"] = txtAddresslin2.Text.ToString();
                        // When both class lists are empty (cleared by
                        // ddlWarasRelationM_SelectedIndexChanged, or never loaded), the relation
                        // is taken from ddlWarasRelationM under the fixed class-1 label.
                        if ((ddlWarasRelation.SelectedValue == string.Empty) && (ddlSubWarasRelation.SelectedValue == string.Empty))
                        {
                            dRow["नाते वर्ग"] = "वर्ग- 1";
                            dRow["नाते"] = Convert.ToString(ddlWarasRelationM.SelectedItem);
                        }
                        else
                        {
                            dRow["नाते वर्ग"] = Convert.ToString(ddlWarasRelation.SelectedItem);
                            dRow["नाते"] = Convert.ToString(ddlSubWarasRelation.SelectedItem);
                        }
                        
                        dt.Rows.Add(dRow);
                        int InitialRowCount = dt.Rows.Count;
                        // A duplicate is detected by counting: if the distinct four-name rows are
                        // fewer than all rows, the new row repeats an existing name and is
                        // removed.
                        DataTable dtKhatedarName = dt.DefaultView.ToTable(true, "प्रथम नाव", "वडील/पतीचे नाव", "आडनाव", "टोपण नाव");
                        int FynalRowCount = dtKhatedarName.Rows.Count;

                        if ((InitialRowCount > FynalRowCount))
                        {
                            dt.Rows.Remove(dRow);
                            string strErrMsg = "माहिती साठवली नाही,Duplicate Name entry";
                            ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + strErrMsg + "');", true);
                        }
                        else
                        {
                            // On success, the grid is rebound, the inputs are cleared and locked,
                            // and btnAdd switches to its next-heir caption.
                            gdvWarasNames.DataSource = dt.DefaultView;
                            gdvWarasNames.DataBind();
                            Session["dt"] = dt;
                            clearWarasNamesTextbox();
                            PanelWarasGrid.Visible = true;
                            btnAdd.Visible = true;
                            disableWarasNamesTextbox();
                            btnSave.Enabled = false;
                            btnAdd.Text = "पुढील वारस";
                            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "clearWnames();disableWnames();", true);
                        }
                    }
                    #endregion
                    #region When records exist in GV
                    else if (Session["dt"] != null)
                    {
                        // The new row is built in an empty clone and merged only after the
                        // duplicate check passes.
                        dt = ((DataTable)Session["dt"]).Clone();
                        DataRow dNewRow = dt.NewRow();
                        // Heir numbers continue from the session count, so three existing heirs
                        // make the new one number 4.
                        dNewRow["वारस क्र."] = Convert.ToInt32(((DataTable)Session["dt"]).Rows.Count + 1);
                        dNewRow["प्रथम नाव"] = txtWFname.Text.ToString();
                        dNewRow["वडील/पतीचे नाव"] = txtWMname.Text.ToString();
                        dNewRow["आडनाव"] = txtWLname.Text.ToString();
                        dNewRow["टोपण नाव"] = txtWTopanName.Text.ToString();
                        dNewRow["प्रथम नाव(English)"] = txtWFnameEn.Text.ToString().Trim();
                        dNewRow["वडील/पतीचे नाव(English)"] = txtWMnameEn.Text.ToString().Trim();
                        dNewRow["आडनाव(English)"] = txtWLnameEn.Text.ToString().Trim();
                        dNewRow["टोपण नाव(English)"] = txtWTopanNameEn.Text.ToString().Trim();
                        dNewRow["धर्म"] = ddlReligion.SelectedItem.ToString();
                       
                        if (txtDOB.Text != "")
                        {
                            dNewRow["जन्मदिनांक"] = DateTime.ParseExact(txtDOB.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy");
                        }
                        dNewRow["वय"] = Convert.ToInt32(txtYears.Text);
                        dNewRow["महिने"] = 0;
                        dNewRow["मोबाईल"] = txtMobileno.Text.ToString();
                        dNewRow["आधार"] = txtAdharNo.Text.ToString();
                        dNewRow["अपाक नाव"] = txtApakFname.Text.ToString().Trim() + " " + txtApakMname.Text.ToString().Trim() + " " + txtApakLname.Text.ToString().Trim() + " " + txtApakTopanName.Text.ToString().Trim();
                        dNewRow["पिनकोड"] = txtPincode.Text.ToString();
                        dNewRow["राज्य"] = txtStateWaras.Text.ToString();
                        dNewRow["जिल्हा"] = txtDistWaras.Text.ToString();
                        dNewRow["पोस्ट ऑफिस"] = ddlTalWaras.SelectedValue.ToString();
                        dNewRow["तालुका"] = Convert.ToString(txtTalWaras.Text.Trim());
                        dNewRow["गाव"] = Convert.ToString(txtVillgWaras.Text.Trim());
                        dNewRow["address1"] = txtAddresslin1.Text.ToString();
                        dNewRow["address2"] = txtAddresslin2.Text.ToString();
                        if ((ddlWarasRelation.SelectedValue == string.Empty) && (ddlSubWarasRelation.SelectedValue == string.Empty))
                        {
                            dNewRow["नाते वर्ग"] = "वर्ग- 1";
                            dNewRow["नाते"] = Convert.ToString(ddlWarasRelationM.SelectedItem);
                        }
                        else
                        {
                            dNewRow["नाते वर्ग"] = Convert.ToString(ddlWarasRelation.SelectedItem);
                            dNewRow["नाते"] = Convert.ToString(ddlSubWarasRelation.SelectedItem);
                        }
                        
                        dt.Rows.Add(dNewRow);
                        DataTable dt2 = (DataTable)Session["dt"];
                        if (dt2.Rows.Count > 0)
                        {
                            Int32 num = 0;
                            // Exact match on all four name parts, with apostrophes doubled for the
                            // filter expression. Any hit sets num to 1.
                            foreach (DataRow dr in dt2.Select("[प्रथम नाव] = '" + txtWFname.Text.Replace("'", "''") + "' and [वडील/पतीचे नाव] = '" + txtWMname.Text.Replace("'", "''") + "' and आडनाव = '" + txtWLname.Text.Replace("'", "''") + "'and [टोपण नाव] = '" + txtWTopanName.Text.Replace("'", "''") + "'"))
                            {
                                num = 1;
                            }

                            if (num > 0)
                            {
                                string strErrMsg = "माहिती साठवली नाही,Duplicate Name entry";
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + strErrMsg + "');btnNextClick();", true);
                                // Returning here leaves Session["dt"] and the grid unchanged.
                                return;
                            }
                            // After the merge, ToTable(true) removes any rows that are identical
                            // in every column.
                            dt2.Merge(dt.DefaultView.ToTable(true));
                            dt2 = dt2.DefaultView.ToTable(true);
                            gdvWarasNames.DataSource = dt2.DefaultView;
                            gdvWarasNames.DataBind();
                            Session["dt"] = dt2;
                            clearWarasNamesTextbox();
                            PanelWarasGrid.Visible = true;
                            btnAdd.Visible = true;
                            disableWarasNamesTextbox();
                            btnSave.Enabled = false;
                            btnAdd.Text = "पुढील वारस";
                            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "disableWnames();", true);
                        }
                    }
                    #endregion
                }
                #region Edit Value
                // Edit mode overwrites the fields of an existing heir row in place and keeps its
                // heir number.
                if ((btnSave.Text.Trim() == "दुरुस्ती"))
                {

                    DataTable dt3 = (DataTable)Session["dt"];
                    // The row index comes from ViewState, so the edit form must have set it on
                    // this page.
                    Int32 index = Convert.ToInt32(this.ViewState["currentRowIndex"]);
                    dt3.Rows[index]["प्रथम नाव"] = txtWFname.Text.Trim();
                    dt3.Rows[index]["वडील/पतीचे नाव"] = txtWMname.Text.Trim();
                    dt3.Rows[index]["आडनाव"] = txtWLname.Text.Trim();
                    dt3.Rows[index]["टोपण नाव"] = txtWTopanName.Text.Trim();
                    dt3.Rows[index]["प्रथम नाव(English)"] = txtWFnameEn.Text.Trim();
                    dt3.Rows[index]["वडील/पतीचे नाव(English)"] = txtWMnameEn.Text.Trim();
                    dt3.Rows[index]["आडनाव(English)"] = txtWLnameEn.Text.Trim();
                    dt3.Rows[index]["टोपण नाव(English)"] = txtWTopanNameEn.Text.Trim();
                    dt3.Rows[index]["धर्म"] = Convert.ToString(ddlReligion.SelectedItem);
                    if (txtDOB.Text != "")
                    {
                        dt3.Rows[index]["जन्मदिनांक"] = DateTime.ParseExact(txtDOB.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy");
                    }
                    // Age is stored as trimmed text here, not converted to an int as in add mode,
                    // so a non-numeric value does not throw.
                    dt3.Rows[index]["वय"] = txtYears.Text.Trim();
                    dt3.Rows[index]["महिने"] = 0;
                    dt3.Rows[index]["मोबाईल"] = txtMobileno.Text.Trim();
                    dt3.Rows[index]["आधार"] = txtAdharNo.Text.Trim();
                    dt3.Rows[index]["अपाक नाव"] = txtApakFname.Text.ToString().Trim() + " " + txtApakMname.Text.ToString().Trim() + " " + txtApakLname.Text.ToString().Trim() + " " + txtApakTopanName.Text.ToString().Trim();
                    dt3.Rows[index]["पिनकोड"] = txtPincode.Text.ToString();
                    dt3.Rows[index]["राज्य"] = txtStateWaras.Text.ToString();
                    dt3.Rows[index]["जिल्हा"] = txtDistWaras.Text.Trim();
                    dt3.Rows[index]["पोस्ट ऑफिस"] = ddlTalWaras.SelectedValue.ToString();
                    dt3.Rows[index]["तालुका"] = Convert.ToString(txtTalWaras.Text.Trim());
                    dt3.Rows[index]["गाव"] = Convert.ToString(txtVillgWaras.Text.Trim());
                    dt3.Rows[index]["address1"] = txtAddresslin1.Text.Trim();
                    dt3.Rows[index]["address2"] = txtAddresslin2.Text.Trim();
                        if ((ddlWarasRelation.SelectedValue == string.Empty) && (ddlSubWarasRelation.SelectedValue == string.Empty))
                        {
                            dt3.Rows[index]["नाते वर्ग"] = "वर्ग- 1";
                            dt3.Rows[index]["नाते"] = Convert.ToString(ddlWarasRelationM.SelectedItem);
                        }
                        else
                        {
                            dt3.Rows[index]["नाते वर्ग"] = Convert.ToString(ddlWarasRelation.SelectedItem);
                            dt3.Rows[index]["नाते"] = Convert.ToString(ddlSubWarasRelation.SelectedItem);
                        }
                        gdvWarasNames.DataSource = dt3;
                    gdvWarasNames.DataBind();
                    Session["dt"] = dt3;
                    clearWarasNamesTextbox();
                    // The caption is reset to the add caption, so the next save appends instead of
                    // editing.
                    btnSave.Text = "साठवा";
                    btnSave.Enabled = false;
                    btnAdd.Text = "पुढील वारस";
                    disableWarasNamesTextbox();
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "disableWnames();", true);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The exception message is JavaScript-string-encoded before being placed in the
                // alert script.
                string alertMsg = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "PopupScript", alertMsg);
            }
        }
        #endregion
    }
}
