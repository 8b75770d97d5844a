/*
 * Runs the tenant search and heir entry steps of an application page, along with PDF document
 * uploads. A search goes to a web service by survey number or by name. Its rows can be narrowed by
 * tenant type and ticked to build an accumulating list of survey numbers. Heirs are then entered
 * one at a time into a session table shown in a grid. State between postbacks lives in session:
 * last result "dsnames", bound rows "khatano", selections "dtSelectedNameKhataNoAll", heir table
 * "dt", upload counter "fileNo". The save button's caption decides whether a save appends a heir
 * or overwrites the grid row chosen earlier.
 */
using System;
using System.Data;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace CalroMex
{
    public partial class frm_VarasKul : System.Web.UI.Page
    {
        SmsServiceNew.ServiceSoapClient smsNew = new SmsServiceNew.ServiceSoapClient();
        /// <summary>
        /// Root folder prefix read from application settings; FilebtnClick starts every upload path
        /// with it.
        /// </summary>
        string drive = System.Configuration.ConfigurationManager.AppSettings["drive"];
        string f_name = string.Empty;
        string m_name = string.Empty;
        string l_name = string.Empty;

        #region Bind DocList
        /// <summary>
        /// Fills the document drop-down with the documents for the current mutation type, leaving
        /// out any whose Marathi name equals the "filename" of a row in session "dtFiles". A
        /// document type stays on offer only until a file with that name is listed. The filtered
        /// table is also kept in session "dt_docbind".
        /// </summary>
        protected void bindDocList()
        {
            // Single quotes in the session mutation type are doubled so the value stays inside the
            // quoted filter literal.
            DataTable dt_doclist = objcon.funReturnData("pdedb_lr", "mhror_pde.m_docs", " mut_name, doc_id, doc_name_en, doc_name_mr", "mut_type='" + Convert.ToString(Session["muttype"]).Replace("'", "''") + "'", "");

            dtFiles = (DataTable)Session["dtFiles"];

            if (dtFiles != null && dtFiles.Rows.Count > 0)
            {
                for (int i = 0; i < dtFiles.Rows.Count; i++)
                {
                    if (dt_doclist != null && dt_doclist.Rows.Count > 0)
                    {
                        // Select returns an array of matching rows, so removing those rows from
                        // the table while iterating does not disturb the loop. Iterating Rows
                        // directly while removing would throw. For a file named X, every list row
                        // whose doc_name_mr is X is dropped.
                        foreach (DataRow row in dt_doclist.Select("doc_name_mr='" + Convert.ToString(dtFiles.Rows[i]["filename"]).Replace("'", "''") + "'"))
                        {
                            dt_doclist.Rows.Remove(row);
                        }
                    }
                }
            }

            ddlDocSelect.DataSource = dt_doclist;
            Session["dt_docbind"] = dt_doclist;
            // Clearing before binding stops duplicate entries on repeated calls. The placeholder
            // is inserted after DataBind because binding would otherwise replace it, so index 0
            // means nothing is chosen.
            ddlDocSelect.Items.Clear();
            ddlDocSelect.DataTextField = "doc_name_mr";
            ddlDocSelect.DataValueField = "doc_id";
            ddlDocSelect.DataBind();
            ddlDocSelect.Items.Insert(0, "---निवडा---");
        }
        #endregion

        #region FilebtnClick
        /// <summary>
        /// Saves a posted PDF below drive\PDE UPLOADS\district\taluka\village\appid_mutname, with
        /// those names taken from session. The file name is appid#fileNo#original name#document
        /// label.pdf. For example, application 1234, session fileNo 2, upload "deed.pdf" and label
        /// X give "1234#3#deed#X.pdf", and session fileNo becomes 3. Files that are not PDFs are
        /// ignored without a message.
        /// </summary>
        public void FilebtnClick(AsyncFileUpload filecontrol, Label statuslbl, Label lblDoc)
        {
            // Form 1 takes the id from "app_id" and any other form from "applicationid", the same
            // choice btnpreview_Click makes.
            applicationid = Convert.ToInt32(Session["form"]) == 1 ? Convert.ToInt64(Session["app_id"]) : Convert.ToInt64(Session["applicationid"]);
            string name = Convert.ToString(Session["mutname"]);

            string path = drive + "\\PDE UPLOADS\\" + Convert.ToString(Session["d_name"]) + "\\" + Convert.ToString(Session["t_name"]) + "\\" + Convert.ToString(Session["v_name"]) + "\\" + applicationid + "_" + name;

            if (filecontrol.HasFile)
            {
                string fileName = System.IO.Path.GetFileName(filecontrol.PostedFile.FileName);
                string onlyfilename = System.IO.Path.GetFileNameWithoutExtension(fileName);
                // The extension is lower-cased, so ".PDF" passes the check below as well.
                string fileExt = System.IO.Path.GetExtension(fileName).ToLower();
                int nFileLen = filecontrol.PostedFile.ContentLength;
                if (fileExt == ".pdf")
                {
                    // ContentLength is in bytes, so only files under 1,000,000 bytes are stored.
                    if (nFileLen < 1000000)
                    {
                        try
                        {
                            // CreateDirectory also creates missing parent folders and does nothing
                            // if the folder already exists.
                            System.IO.Directory.CreateDirectory(path);
                            fileNo = Convert.ToInt32(Session["fileNo"]) + 1;
                            filecontrol.SaveAs(path + "\\" + applicationid + "#" + fileNo + "#" + onlyfilename + "#" + lblDoc.Text + fileExt);

                            string Success = string.Empty;
                            // Writes an empty value into the message control of the top window,
                            // clearing an earlier size error. The script key "size" is shared with
                            // that error branch.
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "size", "top.$get(\"" + lblMesg1.ClientID + "\").value='" + Success + "';", true);
                            // The counter is stored only after SaveAs succeeds, so a failed save
                            // leaves the number free for the next upload.
                            Session["fileNo"] = fileNo;
                        }
                        catch (Exception Ex)
                        {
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
        /// Looks up tenants in the district, taluka and village held in session. On a hit it keeps
        /// the result in session, merges it into the running set "dsname", reloads the tenant type
        /// list and binds the available survey grid. Otherwise it clears the grid and "khatano" and
        /// shows a not-found popup.
        /// </summary>
        protected void btnSearchKhatedar_Click(object sender, EventArgs e)
        {
            // The text is trimmed, so an all-blank entry becomes empty and goes to the name
            // search.
            string search = txtKhatedarName.Text.Trim();
            string d_code = Convert.ToString(Session["d_code"]);
            string t_code = Convert.ToString(Session["t_code"]);
            string v_code = Convert.ToString(Session["v_code"]);
            DataSet ds = new DataSet();
            CalroMex.EfPdeWService.IxdaVoPdeClient myService = new CalroMex.EfPdeWService.IxdaVoPdeClient();

            // A search text that starts with a digit is a survey number, any other a tenant's name.
            if (search != string.Empty && char.IsDigit(search[0]))
            {
                ds = myService.GetKulNameBySurvey(d_code, t_code, v_code, search, "", "");
            }
            else
            {
                ds = myService.GetKulNameServeyByName(d_code, t_code, v_code, search, "", "");
            }

            // Only a result whose first table has at least one row counts as found.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // "dsnames" holds only this latest result, which ddlKulPrakar_SelectedIndexChanged
                // filters. "dsname" keeps every result merged across searches until ClearForm
                // drops it.
                Session["dsnames"] = ds;
                DataSet dsname = new DataSet();
                if (Session["dsname"] != null)
                {
                    dsname = (DataSet)Session["dsname"];
                }
                // With MissingSchemaAction.Add, tables and columns not yet in the running set are
                // added to it instead of being dropped.
                dsname.Merge(ds, false, MissingSchemaAction.Add);
                Session["dsname"] = dsname;

                // The type list is rebuilt on every successful search, so an earlier type choice
                // goes back to the placeholder "0".
                DataSet dsKulType = myService.GetKulType(d_code, t_code, v_code, "", "");
                ddlKulPrakar.Items.Clear();
                ddlKulPrakar.DataSource = dsKulType.Tables[0];
                ddlKulPrakar.DataTextField = "kul_type_name";
                ddlKulPrakar.DataValueField = "kul_type_code";
                ddlKulPrakar.DataBind();
                ddlKulPrakar.Items.Insert(0, new ListItem("---कुळ प्रकार निवडा---", "0"));
                lblKulPrakar.Visible = true;
                ddlKulPrakar.Visible = true;

                gdvAvailableSurvey.DataSource = ds.Tables[0];
                gdvAvailableSurvey.DataBind();
                // btnAddKhataNo_Click reads this table by row position against the grid bound on
                // the line above.
                Session["khatano"] = ds.Tables[0];

                lblKhatedarName.Text = search;
                lblKhatedarName.Visible = true;
                PanelAvailableSurvey.Visible = true;
                lblAvailableSurvey.Visible = true;
                btnAddKhataNo.Visible = true;
                lblDeathDate.Visible = true;
                lblStarDeathDate.Visible = true;
                txtDeathDate.Visible = true;
            }
            else
            {
                gdvAvailableSurvey.DataSource = null;
                gdvAvailableSurvey.DataBind();
                // Clearing "khatano" makes a later add find no rows and show the select-first
                // popup.
                Session["khatano"] = null;
                string strErrMsg = "सदर नावाचा/सर्वे चा कुळ उपलब्ध नाही";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + strErrMsg + "');", true);
            }
        }
        #endregion

        #region ddlKulPrakar_SelectedIndexChanged
        protected void ddlKulPrakar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tenant type narrows the available survey numbers of the last search to that type.
            DataSet ds = (DataSet)Session["dsnames"];
            if (ds == null)
            {
                // Without a prior search there is nothing to filter, and the grid is left as it
                // is.
                return;
            }
            // A copy is bound instead of the session table itself, so later changes to "khatano"
            // never reach "dsnames".
            DataTable dtKul = ds.Tables[0].Copy();
            if (ddlKulPrakar.SelectedValue != "0")
            {
                // Clone copies only the columns. ImportRow then adds the matching rows, so type
                // code 2 leaves only rows whose kul_type_code is '2'.
                dtKul = ds.Tables[0].Clone();
                foreach (DataRow row in ds.Tables[0].Select("kul_type_code='" + ddlKulPrakar.SelectedValue.Replace("'", "''") + "'"))
                {
                    dtKul.ImportRow(row);
                }
            }
            gdvAvailableSurvey.DataSource = dtKul;
            gdvAvailableSurvey.DataBind();
            Session["khatano"] = dtKul;
        }
        #endregion

        #region btnAddKhataNo_Click
        /// <summary>
        /// Collects the ticked grid rows into a new table, splitting each tenant name into name
        /// parts. The result is added to earlier selections and bound to the selected survey grid,
        /// and the heir and type controls are revealed.
        /// </summary>
        protected void btnAddKhataNo_Click(object sender, EventArgs e)
        {
            // Row j of the grid is read against row j of this session table, so the grid must have
            // been bound from it in the same order.
            DataTable dtKul = (DataTable)Session["khatano"];
            DataTable dt_details_selected = new DataTable();
            dt_details_selected.Columns.Add("khata_no");
            dt_details_selected.Columns.Add("tenant_name");
            dt_details_selected.Columns.Add("survey");
            dt_details_selected.Columns.Add("fname");
            dt_details_selected.Columns.Add("mname");
            dt_details_selected.Columns.Add("lname");
            dt_details_selected.Columns.Add("topan_name");
            dt_details_selected.Columns.Add("pin");
            dt_details_selected.Columns.Add("pin1");
            dt_details_selected.Columns.Add("pin2");
            dt_details_selected.Columns.Add("pin3");
            dt_details_selected.Columns.Add("pin4");
            dt_details_selected.Columns.Add("pin5");
            dt_details_selected.Columns.Add("pin6");
            dt_details_selected.Columns.Add("pin7");
            dt_details_selected.Columns.Add("pin8");

            // A null "khatano" stops the loop at once, which leads to the nothing-selected popup
            // below.
            for (int j = 0; j < gdvAvailableSurvey.Rows.Count && dtKul != null; j++)
            {
                CheckBox SelType1 = (CheckBox)gdvAvailableSurvey.Rows[j].FindControl("chkBoxSelect");
                if (SelType1.Checked)
                {
                    DataRow dr = dt_details_selected.NewRow();
                    string tenant = Convert.ToString(dtKul.Rows[j]["tenant_name"]).Trim();
                    // The name is split on single spaces. "A B C D E" gives first A, middle B,
                    // last C and alias D, and E is dropped. A one-word name leaves the other three
                    // parts empty.
                    string[] names = tenant.Split(' ');
                    dr["khata_no"] = Convert.ToString(dtKul.Rows[j]["khata_no"]);
                    dr["tenant_name"] = tenant;
                    dr["survey"] = Convert.ToString(dtKul.Rows[j]["survey"]);
                    dr["fname"] = names[0];
                    dr["mname"] = names.Length > 1 ? names[1] : "";
                    dr["lname"] = names.Length > 2 ? names[2] : "";
                    dr["topan_name"] = names.Length > 3 ? names[3] : "";
                    dr["pin"] = Convert.ToString(dtKul.Rows[j]["pin"]);
                    dr["pin1"] = Convert.ToString(dtKul.Rows[j]["pin1"]);
                    dr["pin2"] = Convert.ToString(dtKul.Rows[j]["pin2"]);
                    dr["pin3"] = Convert.ToString(dtKul.Rows[j]["pin3"]);
                    dr["pin4"] = Convert.ToString(dtKul.Rows[j]["pin4"]);
                    dr["pin5"] = Convert.ToString(dtKul.Rows[j]["pin5"]);
                    dr["pin6"] = Convert.ToString(dtKul.Rows[j]["pin6"]);
                    dr["pin7"] = Convert.ToString(dtKul.Rows[j]["pin7"]);
                    dr["pin8"] = Convert.ToString(dtKul.Rows[j]["pin8"]);
                    dt_details_selected.Rows.Add(dr);
                }
            }

            if (dt_details_selected.Rows.Count == 0)
            {
                string scriptString = "Please select Survey no to Add";
                // This uses ClientScript rather than ScriptManager, so the popup is registered on
                // the page itself instead of the update panel.
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + scriptString + "');", true);
                return;
            }

            // Earlier selections are kept, so survey numbers picked in separate rounds accumulate;
            // the distinct copy leaves one row for a survey number added twice.
            DataTable dt_selected_khatadetails = dt_details_selected;
            if (Session["dtSelectedNameKhataNoAll"] != null)
            {
                dt_selected_khatadetails = (DataTable)Session["dtSelectedNameKhataNoAll"];
                // The session table is changed in place, so the merged rows join the same object
                // that was stored earlier.
                dt_selected_khatadetails.Merge(dt_details_selected);
            }
            // Rows that differ in any of the sixteen columns stay as separate entries.
            DataTable dtSelected = dt_selected_khatadetails.DefaultView.ToTable(true, "khata_no", "tenant_name", "survey", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
            Session["dtSelectedNameKhataNoAll"] = dtSelected;
            // A separate copy, so changes made through one key do not show in the other.
            Session["dtSelectedNameKhataNoAllDel"] = dtSelected.Copy();
            gdvSelectedSurvey.DataSource = dtSelected;
            gdvSelectedSurvey.DataBind();
            PanelSelectedSurvey.Visible = true;
            lblSelectedSurvey.Visible = true;
            btnWarasNames.Visible = true;
            divBojatype.Visible = true;
            lblchkWarasApplicant.Visible = true;
            // Role 4 alone also gets the resolution number field.
            if (Convert.ToInt32(Session["roleid"]) == 4)
            {
                lbltxtTharavKra.Visible = true;
                txtTharavKra.Visible = true;
            }
        }
        #endregion

        #region btnAddWarasNames_Click
        /// <summary>
        /// Opens the heir entry panels and puts the save button into add mode. It turns btnAdd into
        /// the cancel button, enables the entry fields and grid select links, and reloads the
        /// relation and religion lists. The relation list is limited to rows with rel_id 1.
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
            DataTable dtRelation = objcon.funReturnData("pdedb_lr", "mhror_pde.m_relation_sub", "rel_id,rel_sub_id,rel_sub_type", "rel_id=1", "rel_sub_id");
            DataTable dtReligion = objcon.funReturnData("pdedb_lr", "mhror_pde.m_religion", "relg_id,relg_name", "", "");
            ddlWarasRelationM.DataTextField = "rel_sub_type";
            ddlWarasRelationM.DataValueField = "rel_sub_id";
            ddlWarasRelationM.DataSource = dtRelation;
            ddlWarasRelationM.DataBind();
            ddlWarasRelationM.Items.Insert(0, new ListItem("---नाते निवडा---", "0"));
            // Select links are enabled again here because btnExit_Click disables them.
            for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
            {
                LinkButton lnkbtnSelect = (LinkButton)gdvWarasNames.Rows[i].FindControl("lnkbtnSelect");
                lnkbtnSelect.Enabled = true;
            }
            ddlReligion.Items.Clear();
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
        /// Has three paths, chosen by grid state and the save caption. Add with an empty grid
        /// creates the heir table and its first row. Add with rows clones the session table,
        /// rejects a repeated name and merges the new row. The edit caption overwrites the row
        /// whose index gdvWarasNames_SelectedIndexChanged stored. Any exception, such as a
        /// non-numeric age or a malformed date, becomes an error popup and nothing is saved.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();

                if (btnSave.Text.Trim() == "साठवा")
                {
                    #region When no records exist in gridview
                    // The column order set here fixes the grid cell positions that
                    // gdvWarasNames_SelectedIndexChanged reads. With three command columns first,
                    // column 0 lands in cell 3, first name in cell 4 and birth date in cell 13.
                    if (gdvWarasNames.Rows.Count == 0)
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

                        DataRow dRow = dt.NewRow();
                        dRow["वारस क्र."] = 1;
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
                            // The date is entered day first and stored month first, so 25/12/1980
                            // becomes 12/25/1980. A blank box leaves the column empty, and any
                            // other format throws into the catch.
                            dRow["जन्मदिनांक"] = DateTime.ParseExact(txtDOB.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy");
                        }
                        // Convert.ToInt32 throws on an empty or non-numeric age, which sends the
                        // save to the error popup before the row is added.
                        dRow["वय"] = Convert.ToInt32(txtYears.Text);
                        dRow["महिने"] = 0;
                        dRow["मोबाईल"] = txtMobileno.Text.ToString();
                        dRow["आधार"] = txtAdharNo.Text.ToString();
                        // The four parts are joined with single spaces even when some are blank,
                        // so parts A, empty, C and empty give "A  C ".
                        dRow["अपाक नाव"] = txtApakFname.Text.ToString().Trim() + " " + txtApakMname.Text.ToString().Trim() + " " + txtApakLname.Text.ToString().Trim() + " " + txtApakTopanName.Text.ToString().Trim();
                        dRow["पिनकोड"] = txtPincode.Text.ToString().Trim();
                        dRow["राज्य"] = txtStateWaras.Text.ToString();
                        dRow["जिल्हा"] = txtDistWaras.Text.ToString();
                        dRow["पोस्ट ऑफिस"] = ddlTalWaras.SelectedValue.ToString();
                        dRow["तालुका"] = txtTalWaras.Text.ToString().Trim();
                        dRow["गाव"] = Convert.ToString(txtVillgWaras.Text.Trim());
                        dRow["address1"] = txtAddresslin1.Text.ToString();
                        dRow["address2"] = txtAddresslin2.Text.ToString();
                        // When neither relation drop-down has a selected value, the class is fixed
                        // to the first class and the relation comes from ddlWarasRelationM.
                        // Otherwise both values come from the class and sub-relation drop-downs.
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

                        gdvWarasNames.DataSource = dt.DefaultView;
                        gdvWarasNames.DataBind();
                        Session["dt"] = dt;
                        clearWarasNamesTextbox();
                        PanelWarasGrid.Visible = true;
                        btnAdd.Visible = true;
                        // The save button stays disabled after a store until
                        // btnAddWarasNames_Click or a grid selection enables it again.
                        btnSave.Enabled = false;
                        btnAdd.Text = "पुढील वारस";
                        ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "clearWnames();disableWnames();", true);
                    }
                    #endregion
                    #region When records exist in GV
                    else if (Session["dt"] != null)
                    {
                        // Clone gives an empty table with the same columns. The new heir is built
                        // there with serial number count + 1, so a third heir gets 3.
                        dt = ((DataTable)Session["dt"]).Clone();
                        DataRow dNewRow = dt.NewRow();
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
                        // A heir is rejected when all four Marathi name parts exactly match an
                        // existing row. Quotes are doubled to keep the values inside the filter
                        // literals. On rejection the method returns before merging, so the entered
                        // values stay in the fields for correction.
                        if (dt2.Select("[प्रथम नाव] = '" + txtWFname.Text.Replace("'", "''") + "' and [वडील/पतीचे नाव] = '" + txtWMname.Text.Replace("'", "''") + "' and आडनाव = '" + txtWLname.Text.Replace("'", "''") + "' and [टोपण नाव] = '" + txtWTopanName.Text.Replace("'", "''") + "'").Length > 0)
                        {
                            string strErrMsg = "माहिती साठवली नाही,Duplicate Name entry";
                            ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + strErrMsg + "');btnNextClick();", true);
                            return;
                        }
                        // The new row joins the session table. The distinct view then collapses
                        // rows that are identical in every column.
                        dt2.Merge(dt.DefaultView.ToTable(true));
                        dt2 = dt2.DefaultView.ToTable(true);
                        gdvWarasNames.DataSource = dt2.DefaultView;
                        gdvWarasNames.DataBind();
                        Session["dt"] = dt2;
                        clearWarasNamesTextbox();
                        PanelWarasGrid.Visible = true;
                        btnAdd.Visible = true;
                        btnSave.Enabled = false;
                        btnAdd.Text = "पुढील वारस";
                        ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "disableWnames();", true);
                    }
                    #endregion
                }
                #region Edit Value
                else if (btnSave.Text.Trim() == "दुरुस्ती")
                {
                    // The grid row index is used as the table row index, which holds while the
                    // grid is bound straight from this table.
                    DataTable dt3 = (DataTable)Session["dt"];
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
                    // Unlike the add paths, the age is stored as trimmed text without conversion,
                    // so a non-numeric age does not throw here.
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
                    // Restores the add caption so the next save appends instead of overwriting.
                    btnSave.Text = "साठवा";
                    btnSave.Enabled = false;
                    btnAdd.Text = "पुढील वारस";
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "disableWnames();", true);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Quote characters become spaces so the message cannot end the single-quoted
                // script string early.
                string strErrMsg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + strErrMsg + "');", true);
            }
        }
        #endregion

        #region Heir fields
        /// <summary>
        /// Empties every heir detail field so the form can take a new heir or leave edit mode.
        /// </summary>
        public void clearWarasNamesTextbox()
        {
            // Assigning null to a TextBox makes its Text read back as empty, which the date checks
            // in btnSave_Click treat as no date.
            txtWFname.Text = null;
            txtWMname.Text = null;
            txtWLname.Text = null;
            txtWTopanName.Text = null;
            txtWFnameEn.Text = null;
            txtWMnameEn.Text = null;
            txtWLnameEn.Text = null;
            txtWTopanNameEn.Text = null;
            txtDOB.Text = null;
            ddlReligion.ClearSelection();
            txtYears.Text = null;
            txtMobileno.Text = null;
            txtAdharNo.Text = null;
            txtPincode.Text = null;
            txtStateWaras.Text = null;
            txtDistWaras.Text = null;
            ddlTalWaras.ClearSelection();
            txtTalWaras.Text = null;
            txtVillgWaras.Text = null;
            txtAddresslin1.Text = null;
            txtAddresslin2.Text = null;
            ddlWarasRelation.ClearSelection();
            ddlSubWarasRelation.ClearSelection();
        }

        /// <summary>
        /// Enables the heir entry controls. The Aadhaar, state and district boxes and the name
        /// fields of the other person are not touched, so they keep whatever enabled state they
        /// already had.
        /// </summary>
        public void enableWarasNamesTextbox()
        {
            txtWFname.Enabled = true;
            txtWMname.Enabled = true;
            txtWLname.Enabled = true;
            txtWTopanName.Enabled = true;
            txtWFnameEn.Enabled = true;
            txtWMnameEn.Enabled = true;
            txtWLnameEn.Enabled = true;
            txtWTopanNameEn.Enabled = true;
            txtDOB.Enabled = true;
            ddlReligion.Enabled = true;
            ddlTalWaras.Enabled = true;
            txtTalWaras.Enabled = true;
            ddlWarasRelation.Enabled = true;
            ddlSubWarasRelation.Enabled = true;
            txtYears.Enabled = true;
            txtMobileno.Enabled = true;
            txtAddresslin1.Enabled = true;
            txtAddresslin2.Enabled = true;
            txtVillgWaras.Enabled = true;
            txtPincode.Enabled = true;
            ddlWarasRelationM.Enabled = true;
        }

        /// <summary>
        /// Drops the selected survey numbers, search result, heir table and file number from session
        /// so a new application does not inherit the previous one's rows.
        /// </summary>
        public void ClearForm()
        {
            Session["dtSelectedNameKhataNoAll"] = null;
            Session["dt_selected_details"] = null;
            Session["dsname"] = null;

            gdvSelectedSurvey.DataSource = null;
            gdvSelectedSurvey.DataBind();

            Session["dt"] = null;
            Session["fileNo"] = null;

            // The applicant and search boxes are disabled, so no new search can start until they
            // are enabled again.
            txtApplicantFName.Enabled = false;
            txtApplicantMName.Enabled = false;
            txtApplicantLName.Enabled = false;
            txtApplicantTopanName.Enabled = false;
            txtApplicantEmail.Enabled = false;
            txtApplicantMob.Enabled = false;
            txtKhatedarName.Enabled = false;
        }
        #endregion

        #region Heir grid
        /// <summary>
        /// Loads the chosen heir row back into the entry fields, switches the save button to the
        /// edit caption and stores the row index in view state for the edit save. Religion, months,
        /// the other person's name, post office and relation cells are not read back, so those
        /// controls keep their current selection.
        /// </summary>
        protected void gdvWarasNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow selectedRow = gdvWarasNames.SelectedRow;

            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "enableWarasDivs();enableWnames();", true);

            // Grid cells are read by position: three command columns, then the heir table's columns.
            txtWFname.Text = Server.HtmlDecode(selectedRow.Cells[4].Text);
            txtWMname.Text = Server.HtmlDecode(selectedRow.Cells[5].Text);
            txtWLname.Text = Server.HtmlDecode(selectedRow.Cells[6].Text);
            txtWTopanName.Text = Server.HtmlDecode(selectedRow.Cells[7].Text);
            txtWFnameEn.Text = Server.HtmlDecode(selectedRow.Cells[8].Text);
            txtWMnameEn.Text = Server.HtmlDecode(selectedRow.Cells[9].Text);
            txtWLnameEn.Text = Server.HtmlDecode(selectedRow.Cells[10].Text);
            txtWTopanNameEn.Text = Server.HtmlDecode(selectedRow.Cells[11].Text);

            txtDOB.Text = Server.HtmlDecode(selectedRow.Cells[13].Text);
            txtYears.Text = Server.HtmlDecode(selectedRow.Cells[14].Text);
            txtMobileno.Text = Server.HtmlDecode(selectedRow.Cells[16].Text);
            txtAdharNo.Text = Server.HtmlDecode(selectedRow.Cells[17].Text);

            txtPincode.Text = Server.HtmlDecode(selectedRow.Cells[19].Text);
            txtStateWaras.Text = Server.HtmlDecode(selectedRow.Cells[20].Text);
            txtDistWaras.Text = Server.HtmlDecode(selectedRow.Cells[21].Text);

            txtTalWaras.Text = Server.HtmlDecode(selectedRow.Cells[23].Text);
            txtVillgWaras.Text = Server.HtmlDecode(selectedRow.Cells[24].Text);

            txtAddresslin1.Text = Server.HtmlDecode(selectedRow.Cells[25].Text);
            txtAddresslin2.Text = Server.HtmlDecode(selectedRow.Cells[26].Text);

            // Disables the command cell of the row being edited.
            selectedRow.Cells[0].Enabled = false;
            btnSave.Text = "दुरुस्ती";
            btnAdd.Text = "रद्द करा";
            btnSave.Enabled = true;
            enableWarasNamesTextbox();
            // View state keeps the index across the postback that carries the edit save.
            ViewState["currentRowIndex"] = selectedRow.RowIndex;
        }

        /// <summary>
        /// Removes the heir at the grid's row index from the session table and rebinds. The serial
        /// numbers of the remaining heirs are not renumbered.
        /// </summary>
        protected void gdvWarasNames_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataTable dt = (DataTable)Session["dt"];
            // RemoveAt takes the row out of the collection at once. AcceptChanges then marks the
            // remaining rows unchanged.
            dt.Rows.RemoveAt(e.RowIndex);
            dt.AcceptChanges();
            Session["dt"] = dt;
            gdvWarasNames.DataSource = dt;
            gdvWarasNames.DataBind();
        }

        /// <summary>
        /// Closes heir entry: hides the entry panels and disables each row's select link, so rows
        /// cannot be picked for editing until btnAddWarasNames_Click enables them again. It also
        /// clears the fields and leaves the heir grid visible.
        /// </summary>
        protected void btnExit_Click(object sender, EventArgs e)
        {
            PanelAddWarasNames2.Visible = false;
            PanelAddWarasNames4.Visible = false;
            PanelAddWarasNames5.Visible = false;
            for (int j = 0; j < gdvWarasNames.Rows.Count; j++)
            {
                LinkButton SelType1 = (LinkButton)gdvWarasNames.Rows[j].FindControl("lnkbtnSelect");
                SelType1.Enabled = false;
            }

            ScriptManager.RegisterStartupScript(UpdatePanel4, UpdatePanel4.GetType(), "javascript", "disableWarasDivs();clearWnames();", true);

            clearWarasNamesTextbox();
            PanelWarasGrid.Visible = true;
        }
        #endregion

        #region btnpreview_Click
        /// <summary>
        /// Opens the application preview in a new window, with the application id in the query
        /// string, and records in session that a preview was shown.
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

            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "newWindow", "window.open('frm_VarasKulAppln.aspx?id=" + applicationid + "');", true);
            // The save button becomes usable only after a preview has been opened.
            btnSaveWarasKul.Enabled = true;
            btnSaveWarasKul.Visible = true;
            Session["Preview"] = "True";
        }
        #endregion

        /// <summary>
        /// Matches the RemoteCertificateValidationCallback signature and accepts a server
        /// certificate only when the SSL policy check reports no errors.
        /// </summary>
        private bool CertificateValidationCallBack(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
