/*
 * Runs the page's server-side steps for entering heirs, from OTP delivery through saving a draft.
 * Pin-code and relation lookups fill dependent dropdowns from the pdedb_lr lookup tables via
 * objcon.funReturnData. The selected khata list is kept in session under
 * "dtSelectedNameKhataNoAllDel" and "dtSelectedNameKhataNoAll", and rows are removed from it by
 * index. The heir table Session["dt"] is filled by btnSave_Click in the companion file.
 * btnDraft_Click then writes the application, status, deceased-per-khata and heir rows, all under
 * one application id. These handlers share their data only through Session keys, so the order in
 * which users trigger them decides what the draft contains.
 */
using CalroMex.SmsServiceNew;
using Npgsql;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PdeClassLibrary;

namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// "O'Neil" becomes "O''Neil". Convert.ToString turns null into an empty string, so a null
        /// value becomes ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Creates a random six-digit code and texts it to the applicant's mobile number. It keeps
        /// the code in Session["OTP"] and then switches the action buttons into preview mode.
        /// </summary>
        protected void lnkGetOTP_Click(object sender, EventArgs e)
        {
            int i;
            byte[] rnd = new byte[4];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(rnd);
            }
            // ToUInt32 % 900000 gives 0..899999, and adding 100000 moves that to 100000..999999.
            // For example, a raw value of 1234567 gives 334567 + 100000 = 434567.
            i = 100000 + (int)(BitConverter.ToUInt32(rnd, 0) % 900000);
            string templateid = "YOUR_SMS_TEMPLATE_ID";
            string msg = "OTP for this transaction is  " + i;
            System.Net.ServicePointManager.Expect100Continue = false;
            smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, msg + " RALVATRO", "E", templateid);
            // sent is set to true unconditionally, so the success popup is registered whenever the
            // SMS call returns without throwing.
            sent = true;
            if (sent)
            {
                // The mobile number is JavaScript-string-encoded because it is placed inside a
                // single-quoted literal in the startup script.
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup","ShowSuccessMesage('OTP sent Succussfylly to " + HttpUtility.JavaScriptStringEncode(txtApplicantMob.Text) + "');",true);
            }
            // The code is stored as a boxed int, so any later comparison must convert it the same
            // way.
            Session["OTP"] = i;
            lnkGetOTP.Style.Add("display", "block");
            lblTxtOtp.Style.Add("display", "block");
            txtOTP.Style.Add("display","block");
            // After a code is sent, the preview and cancel buttons appear and the save button is
            // hidden. The link's caption changes to a resend text.
            btnpreview.Visible = true;
            btnSaveWaras.Visible = false;
            btnCancelWaras.Visible = true;
            lnkGetOTP.Text = "पुन्हा ओ.टी.पी.पाठवा";
            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "NextStep", "btnNextClick1();", true);
        }
        /// <summary>
        /// Opens the heir-name inputs again and enables btnSave. The client-side scripts clear the
        /// name fields before the next entry.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            enableWarasNamesTextbox();
            btnSave.Enabled = true;
            btnAdd.Text = "रद्द करा";
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "enableWnames();clearWnames();", true);
        }
        protected void ddlDistWaras_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        protected void ddlTalWaras_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the post-office selection only re-runs the client-side btnNextClick step so
            // the wizard stays on its current stage.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick();", true);
        }
        protected void gdvKhatedarPins_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        protected void chkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected void chkBoxSelect_CheckedChanged1(object sender, EventArgs e)
        {
        }

        protected void chkBoxSelect_CheckedChanged2(object sender, EventArgs e)
        {
        }
        protected void txtApak_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Fills the heir's state, district and post-office list from the pincode table for the
        /// entered pin code.
        /// </summary>
        protected void txtPincode_TextChanged(object sender, EventArgs e)
        {
            string ppin = txtPincode.Text.ToString().Trim();
            // The trimmed pin code goes through SqlText before being inserted into the filter
            // text.
            DataTable dtPin = objcon.funReturnData("pdedb_lr", "mhror_pde.m_pincode", "distinct villagename, officename, pincode, subdistname, districtname, statename", @"pincode='" + SqlText(ppin) + "'", "");
            if (dtPin != null && dtPin.Rows.Count > 0)
            {
                // State and district come from the first matching row. All rows for one pin code
                // are expected to share them.
                string state = dtPin.Rows[0]["statename"].ToString();
                string district = dtPin.Rows[0]["districtname"].ToString();
                txtStateWaras.Text = state.ToString();
                txtDistWaras.Text = district.ToString();
                // ToTable(true, "officename") keeps each post office once even if the pin code
                // matches several villages under it.
                ddlTalWaras.DataSource = dtPin.DefaultView.ToTable(true, "officename");
                ddlTalWaras.DataTextField = "officename";
                ddlTalWaras.DataValueField = "officename";
                ddlTalWaras.DataBind();
                // The placeholder item has value "0". btnSave_Click stores
                // ddlTalWaras.SelectedValue as it is, so "0" is what gets saved when no office is
                // picked.
                ddlTalWaras.Items.Insert(0, new ListItem("---पोस्ट ऑफिस निवडा---", "0"));
            }
            else
            {
                string error = "पिनकोड उपलब्ध नाही";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + error + "');", true);
            }
        }
        protected void txtDOB_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// This overload takes plain EventArgs and removes the grid's currently selected row, by
        /// SelectedRow.RowIndex, from the session khata table. The row is removed in place and the
        /// grid is rebound.
        /// </summary>
        protected void gdvSelectedKhataNo_RowDeleting(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)Session["dtSelectedNameKhataNoAllDel"];
            int RowIndex = gdvSelectedKhataNo.SelectedRow.RowIndex;
            dt.Rows.RemoveAt(RowIndex);
            dt.AcceptChanges();
            gdvSelectedKhataNo.DataSource = dt;
            gdvSelectedKhataNo.DataBind();
            PanelgdvSelectedKhataNo.Visible = true;
        }

        protected void LinkButton11_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The delete handler for gdvSelectedKhataNo removes the clicked row from the selected
        /// khata list. When Session["form"] is 1, it first snapshots the matching seller rows so
        /// btnDraft_Click can still add those deceased names.
        /// </summary>
        protected void gdvSelectedKhataNo_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DataTable dt = new DataTable();
            DataTable dt_original_del = new DataTable();
            DataTable dt_original_old_del;
            dt_original_old_del = (DataTable)Session["dtSelectedNameKhataNoAllDel"];
            // In form 1, every row of Session["dt_mutseller"] whose "खाता_क्रमांक" (underscore
            // column) matches any currently selected khata number is copied into dt_original_del.
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                dt = (DataTable)Session["dt_mutseller"];
                // Clone copies only the schema, so dt_original_del starts empty but can take
                // dt_mutseller's ItemArray values directly.
                dt_original_del = dt.Clone();
                for (int i = 0; i < dt_original_old_del.Rows.Count; i++)
                {
                    foreach (DataRow dr in dt.Select("खाता_क्रमांक='" + Convert.ToString(dt_original_old_del.Rows[i]["खाता क्रमांक"]) + "'"))
                    {
                        DataRow DR = dt_original_del.NewRow();
                        DR.ItemArray = dr.ItemArray;
                        dt_original_del.Rows.Add(DR);
                    }
                }
            }
            // The guard skips RemoveAt on an empty list. A non-empty list still relies on
            // e.RowIndex being in range.
            if (dt_original_old_del.Rows.Count > 0)
            {
                dt_original_old_del.Rows.RemoveAt(e.RowIndex);
            }
            dt_original_old_del.AcceptChanges();
            gdvSelectedKhataNo.DataSource = dt_original_old_del;
            gdvSelectedKhataNo.DataBind();
            // The updated list is stored under "dtSelectedNameKhataNoAll", the key btnDraft_Click
            // reads. The source key "dtSelectedNameKhataNoAllDel" still refers to the same
            // DataTable object.
            Session["dtSelectedNameKhataNoAll"] = dt_original_old_del;
            PanelgdvSelectedKhataNo.Visible = true;
            // The snapshot was taken before the removal, so it can include rows for the khata
            // number just deleted. btnDraft_Click only uses rows whose khata number is still in
            // the selected list.
            Session["dt_original_old_del"] = dt_original_del;
        }
        /// <summary>
        /// Loads the sub-relations of the chosen relation class into ddlSubWarasRelation, with a
        /// "0" placeholder first, and makes both the list and its label visible.
        /// </summary>
        protected void ddlWarasRelation_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt = objcon.funReturnData("pdedb_lr", "mhror_pde.m_relation_sub", "rel_id,rel_sub_id,rel_sub_type", "rel_id='" + SqlText(ddlWarasRelation.SelectedValue) + "'", "");
            ddlSubWarasRelation.DataSource = dt;
            ddlSubWarasRelation.DataTextField = "rel_sub_type";
            ddlSubWarasRelation.DataValueField = "rel_sub_id";
            ddlSubWarasRelation.DataBind();
            ddlSubWarasRelation.Items.Insert(0, new ListItem("---नाते निवडा---", "0"));
            lblSubWarasRelation.Visible = true;
            ddlSubWarasRelation.Visible = true;
        }
        protected void ddlSubWarasRelation_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        protected void ddlTalWaras_SelectedIndexChanged1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the heir-names button together with the death-date label, its required-field
        /// marker and its input, plus the khata selection label.
        /// </summary>
        protected void btnChangeMayatInfo_Click(object sender, EventArgs e)
        {
            btnWarasNames.Visible = true;
            lblDeathDate.Visible = true;
            lblStarDeathDate.Visible = true;
            txtDeathDate.Visible = true;
            lblKhatanoSel.Visible = true;
        }
        protected void LinkButton11_Click1(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only reveals the upload panel. The actual file saving happens in FilebtnClick.
        /// </summary>
        protected void btnUploadNew_Click(object sender, EventArgs e)
        {
            PanelUploadDocs.Visible = true;
        }
        /// <summary>
        /// Saves the whole application as a draft under one application id. The steps write the
        /// application row, the status row, one deceased row per selected khata name and one detail
        /// row per heir, then show the id to the user.
        /// </summary>
        protected void btnDraft_Click(object sender, EventArgs e)
        {
            // Dashboard type "D" means an existing draft is being saved again. Its three draft
            // tables are cleared for the session's app_id first, so the inserts below replace the
            // old rows instead of duplicating them.
            if (Convert.ToString(Session["dashboardtype"]) == "D")
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
                objcon.funDeleteRecord("pdedb_lr", "mhror_pde.pde_waras_details_draft", ("waras_id= " + applicationid));
                objcon.funDeleteRecord("pdedb_lr", "mhror_pde.pde_waras_draft", ("waras_id= " + applicationid));
                objcon.funDeleteRecord("pdedb_lr", "mhror_pde.pde_application_draft", ("application_id= " + applicationid));
            }
            else
            {
                // Any other dashboard type takes a fresh id from funReturnApplnId.
                applicationid = objcon.funReturnApplnId();
            }            
            // The date is written as MM/dd/yyyy, and status_code 1 with status_msg 'Received'
            // marks the draft's starting state. The applicant text fields go through SqlText,
            // while the session values are concatenated as they are.
            objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_application_draft", @"username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg", " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMName.Text.ToString().Trim()) + @"', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + @"','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + @"', '" + SqlText(txtApplicantMob.Text.ToString().Trim()) + @"', '" + SqlText(txtApplicantEmail.Text.ToString().Trim()) + @"','" + DateTime.Now.ToString("MM/dd/yyyy") + @"', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'");
            objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_application_status_draft", @"username, application_id, s_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg", " '" + Session["username"] + "', " + applicationid + " , '" + DateTime.Now.ToString("MM/dd/yyyy") + @"', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'");
            // Deceased rows are written only if a khata selection exists in session. Without one,
            // the draft holds the application, status and heir rows only.
            if (Session["dtSelectedNameKhataNoAll"] != null)
            {
                DataTable dt2 = (DataTable)Session["dtSelectedNameKhataNoAll"];
                // Session["dsnamesAll"] is the merged result of every khatedar search (see
                // BtnSearchKhatedar_Click), so names can be found for khata numbers picked from
                // earlier searches.
                DataTable dt_name = ((DataSet)Session["dsnamesAll"]).Tables[0];

                DataTable dt_original_old_del;
                dt_original_old_del = (DataTable)Session["dt_original_old_del"];

                DataTable dt;
                // dt takes dt2's schema, so the selected-khata table must already have the name
                // and pin columns filled below.
                dt = dt2.Clone();
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    // For each selected khata number, every matching name row from the search
                    // results is copied over.
                    foreach (DataRow dr in dt_name.Select("[खाता क्रमांक]='" + dt2.Rows[i]["खाता क्रमांक"] + "'"))
                    {
                        DataRow DR = dt.NewRow();
                        DR["खाता क्रमांक"] = Convert.ToString(dr["खाता क्रमांक"]);
                        DR["fname"] = Convert.ToString(dr["fname"]);
                        DR["mname"] = Convert.ToString(dr["mname"]);
                        DR["lname"] = Convert.ToString(dr["lname"]);
                        DR["topan_name"] = Convert.ToString(dr["topan_name"]);
                        DR["name"] = Convert.ToString(dr["name"]);
                        DR["pin"] = Convert.ToString(dr["pin"]);
                        DR["pin1"] = Convert.ToString(dr["pin1"]);
                        DR["pin2"] = Convert.ToString(dr["pin2"]);
                        DR["pin3"] = Convert.ToString(dr["pin3"]);
                        DR["pin4"] = Convert.ToString(dr["pin4"]);
                        DR["pin5"] = Convert.ToString(dr["pin5"]);
                        DR["pin6"] = Convert.ToString(dr["pin6"]);
                        DR["pin7"] = Convert.ToString(dr["pin7"]);
                        DR["pin8"] = Convert.ToString(dr["pin8"]);
                        dt.Rows.Add(DR);
                    }
                    // Rows from the form-1 snapshot are added too, with their mayat_* name columns
                    // mapped onto the plain name columns.
                    if (dt_original_old_del != null && dt_original_old_del.Rows.Count > 0)
                    {
                        foreach (DataRow dr2 in dt_original_old_del.Select("[खाता क्रमांक]='" + dt2.Rows[i]["खाता क्रमांक"] + "'"))
                        {
                            DataRow DR = dt.NewRow();
                            DR["खाता क्रमांक"] = Convert.ToString(dr2["खाता क्रमांक"]);
                            DR["fname"] = Convert.ToString(dr2["mayat_fname"]);
                            DR["mname"] = Convert.ToString(dr2["mayat_mname"]);
                            DR["lname"] = Convert.ToString(dr2["mayat_lname"]);
                            DR["topan_name"] = Convert.ToString(dr2["mayat_topanname"]);
                            DR["name"] = Convert.ToString(dr2["name"]);
                            DR["pin"] = Convert.ToString(dr2["pin"]);
                            DR["pin1"] = Convert.ToString(dr2["pin1"]);
                            DR["pin2"] = Convert.ToString(dr2["pin2"]);
                            DR["pin3"] = Convert.ToString(dr2["pin3"]);
                            DR["pin4"] = Convert.ToString(dr2["pin4"]);
                            DR["pin5"] = Convert.ToString(dr2["pin5"]);
                            DR["pin6"] = Convert.ToString(dr2["pin6"]);
                            DR["pin7"] = Convert.ToString(dr2["pin7"]);
                            DR["pin8"] = Convert.ToString(dr2["pin8"]);
                            dt.Rows.Add(DR);
                        }
                    }
                    // This runs inside the loop and is overwritten each pass. Only the value built
                    // after the last khata number, with duplicate rows removed, is left in
                    // session.
                    Session["dt_selected_details"] = dt.DefaultView.ToTable(true, "खाता क्रमांक", "name", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // One pde_waras_draft row is written per collected name. Each row gets the
                        // same death date from txtDeathDate and both waras_id and application_id
                        // set to applicationid.
                        objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_waras_draft", "waras_id,mut_type, mayat_fname, mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, khata_no, mayat_date, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, application_id, ccode", " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(dt.Rows[i]["fname"].ToString().Trim()) + "','" + SqlText(dt.Rows[i]["mname"].ToString().Trim()) + "','" + SqlText(dt.Rows[i]["lname"].ToString().Trim()) + "','" + SqlText(dt.Rows[i]["topan_name"].ToString().Trim()) + "','" + SqlText(dt.Rows[i]["name"].ToString().Trim()) + "','" + SqlText(dt.Rows[i]["खाता क्रमांक"].ToString().Trim()) + "','" + SqlText(txtDeathDate.Text.ToString()) + @"','" + dt.Rows[i]["pin"].ToString().Trim() + @"','" + dt.Rows[i]["pin1"].ToString().Trim() + @"','" + dt.Rows[i]["pin2"].ToString().Trim() + @"','" + dt.Rows[i]["pin3"].ToString().Trim() + @"','" + dt.Rows[i]["pin4"].ToString().Trim() + @"','" + dt.Rows[i]["pin5"].ToString().Trim() + @"','" + dt.Rows[i]["pin6"].ToString().Trim() + @"','" + dt.Rows[i]["pin7"].ToString().Trim() + @"','" + dt.Rows[i]["pin8"].ToString().Trim() + @"'," + applicationid + @",'" + Session["v_code"] + "' ");
                    }
                }
            }
            // Session["dt"] is the heir table built by btnSave_Click. Each row becomes one
            // pde_waras_details_draft row tied to the same waras_id.
            DataTable dtwarasname = (DataTable)Session["dt"];

            if (Session["dt"] != null)
            {

                for (int i = 0; i < dtwarasname.Rows.Count; i++)
                {
                    objcon.funInsertValue("pdedb_lr", "mhror_pde.pde_waras_details_draft", @"waras_fname, waras_mname, waras_lname, waras_topanname, usrno, waras_dob, waras_ageyears, waras_agemonths, mobileno, adharno, apak_fname, pincode, dist_name, tal_name, villg_name, addresseline1, waras_id,ccode", " '" + SqlText(dtwarasname.Rows[i]["fname"].ToString().Trim()) + "','" + SqlText(dtwarasname.Rows[i]["mname"].ToString().Trim()) + @"','" + SqlText(dtwarasname.Rows[i]["lname"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["topanname"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["WarasNo"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["dob"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["age"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["months"].ToString().Trim()) + @"' , '" + SqlText(dtwarasname.Rows[i]["mobileno"].ToString().Trim()) + @"','" + SqlText(dtwarasname.Rows[i]["adhar"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["apak"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["pincode"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["District"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["Taluka"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["Village"].ToString().Trim()) + @"', '" + SqlText(dtwarasname.Rows[i]["address1"].ToString().Trim()) + @"'," + applicationid + @",'" + Session["v_code"] + "'");
                }
            }
            // btnSaveWaras is disabled after saving, and the new or reused application id is shown
            // in the popup.
            btnSaveWaras.Enabled = false;
            string message1 = "Application is Saved as Draft . Your Application Id is " + applicationid;
            ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + message1 + "');", true);
        }
        protected void txtYears_DataBinding(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Ticks or unticks every row checkbox in gdvKhataNo to match the header checkbox.
        /// </summary>
        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkBoxSelectAll = (CheckBox)gdvKhataNo.HeaderRow.FindControl("chkBoxSelectAll");
            if (chkBoxSelectAll.Checked == true)
            {
                for (int i = 0; i < gdvKhataNo.Rows.Count; i++)
                {
                    CheckBox chkBoxSelect = (CheckBox)gdvKhataNo.Rows[i].FindControl("chkBoxSelect");
                    chkBoxSelect.Checked = true;
                }
                DataTable dtPin = (DataTable)Session["dtpins"];
            }
            else
            {
                for (int i = 0; i < gdvKhataNo.Rows.Count; i++)
                {
                    CheckBox chkBoxSelect = (CheckBox)gdvKhataNo.Rows[i].FindControl("chkBoxSelect");
                    chkBoxSelect.Checked = false;
                }
            }
        }
        /// <summary>
        /// Selecting value "38" in the main relation list loads every relation class except rel_id
        /// 1 into ddlWarasRelation. Any other choice clears both the class and sub-relation lists.
        /// </summary>
        protected void ddlWarasRelationM_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            string x = ddlWarasRelationM.SelectedValue;
            if (ddlWarasRelationM.SelectedValue == "38")
            {
                dt = objcon.funReturnData("pdedb_lr", "mhror_pde.m_relation", "rel_id,rel_type", "rel_id <> 1","");
                ddlWarasRelation.DataTextField = "rel_type";
                ddlWarasRelation.DataValueField = "rel_id";
                ddlWarasRelation.DataSource = dt;
                ddlWarasRelation.DataBind();
                ddlWarasRelation.Items.Insert(0, new ListItem("---वर्ग निवडा---", "0"));
                lblWarasRelation.Visible = true;
                ddlWarasRelation.Visible = true;
            }
            else
            {
                // Clearing these lists leaves their SelectedValue empty. That is the case
                // btnSave_Click checks to fall back to the class-1 relation taken from
                // ddlWarasRelationM.
                ddlWarasRelation.Items.Clear();
                ddlSubWarasRelation.Items.Clear();
            }
        }

        /// <summary>
        /// Hides cells 8–13, 15, 17, 19, 20, 25 and 26 in every row, header rows included. Each row
        /// must therefore have at least 27 cells, or the indexing throws.
        /// </summary>
        protected void gdvWarasNames_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            e.Row.Cells[8].Visible = false;
            e.Row.Cells[9].Visible = false;
            e.Row.Cells[10].Visible = false;
            e.Row.Cells[11].Visible = false;
            e.Row.Cells[12].Visible = false;
            e.Row.Cells[13].Visible = false;
            e.Row.Cells[15].Visible = false;
            e.Row.Cells[17].Visible = false;
            e.Row.Cells[19].Visible = false;
            e.Row.Cells[20].Visible = false;
            e.Row.Cells[25].Visible = false;
            e.Row.Cells[26].Visible = false;
        }

        protected void gdvWarasNames_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

        }

        /// <summary>
        /// Fires when the applicant-is-heir choice changes. With rdoYES checked, the applicant is
        /// entered as an heir, so the heir form opens prefilled from the applicant fields.
        /// </summary>
        protected void chkWarasApplicant_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoYES.Checked)
            {
                PanelAddWarasNames2.Visible = true;
                PanelAddWarasNames4.Visible = true;
                PanelAddWarasNames5.Visible = true;
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "enableWarasDivs();setWnames();", true);
                btnSave.Text = "साठवा";
                btnSave.Enabled = true;
                gdvWarasNames.Columns[0].Visible = true;
                btnAdd.Visible = true;
                btnAdd.Text = "रद्द करा";
                enableWarasNamesTextbox();
                // These four name boxes are disabled, so the applicant's names stay fixed when the
                // applicant is the heir.
                txtWFname.Enabled = false;
                txtWMname.Enabled = false;
                txtWLname.Enabled = false;
                txtWTopanName.Enabled = false;
                // The main relation list is rebuilt with the rel_id 1 sub-relations, ordered by
                // rel_sub_id.
                ddlWarasRelationM.Items.Clear();

                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                dt = objcon.funReturnData("pdedb_lr", "mhror_pde.m_relation_sub", "rel_id,rel_sub_id,rel_sub_type", "rel_id=1", "rel_sub_id");
                dt1 = objcon.funReturnData("pdedb_lr", "mhror_pde.m_religion", "relg_id,relg_name", "", "");
                ddlWarasRelationM.DataTextField = "rel_sub_type";
                ddlWarasRelationM.DataValueField = "rel_sub_id";
                ddlWarasRelationM.DataSource = dt;
                ddlWarasRelationM.DataBind();
                ddlWarasRelationM.Items.Insert(0, new ListItem("---नाते निवडा---", "0"));

                for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
                {
                    LinkButton lnkbtnSelect = ((LinkButton)gdvWarasNames.Rows[i].FindControl("lnkbtnSelect"));
                    lnkbtnSelect.Enabled = true;
                }
                ddlReligion.DataTextField = "relg_name";
                ddlReligion.DataValueField = "relg_id";
                ddlReligion.DataSource = dt1;
                ddlReligion.DataBind();
                ddlReligion.Items.Insert(0, new ListItem("---धर्म निवडा---", "0"));
                // The applicant's English names and mobile number are copied into the heir fields.
                txtWFnameEn.Text = txtApplicantFNameEn.Text.ToString().Trim();
                txtWMnameEn.Text = txtApplicantMNameEn.Text.ToString().Trim();
                txtWLnameEn.Text = txtApplicantLNameEn.Text.ToString().Trim();
                txtWTopanNameEn.Text = txtApplicantTopanNameEn.Text.ToString().Trim();
                txtMobileno.Text = txtApplicantMob.Text.ToString().Trim();
            }
            else
            {
                // With rdoYES unchecked, the heir panels are hidden, row selection in the heir
                // grid is disabled and the heir inputs are cleared on both server and client.
                PanelAddWarasNames2.Visible = false;
                PanelAddWarasNames4.Visible = false;
                PanelAddWarasNames5.Visible = false;
                for (int i = 0; i < gdvWarasNames.Rows.Count; i++)
                {
                    LinkButton lnkbtnSelect = ((LinkButton)gdvWarasNames.Rows[i].FindControl("lnkbtnSelect"));
                    lnkbtnSelect.Enabled = false;
                }
                ScriptManager.RegisterStartupScript(UpdatePanel4, UpdatePanel4.GetType(), "javascript", "disableWarasDivs();clearWnames();", true);
                clearWarasNamesTextbox();
            }
        }
        protected void btnCancelWaras_Click(object sender, EventArgs e)
        {
        }
        protected void gdvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }}
