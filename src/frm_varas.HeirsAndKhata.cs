/*
 * Code-behind for a page that keeps a list of heirs and a set of chosen khata numbers in session
 * state, and drives the heir entry form around them. Picking a heir row copies its cells into the
 * form on the server and again in the browser, unlocks the fields, switches the buttons to edit
 * and cancel captions and remembers the row index, while exit hides the entry panels and clears
 * the form. Deleting a heir removes it from the session table under "dt" and rebinds the grid.
 * Checked rows of the khata grid are looked up in the session table under "khatano", merged into a
 * distinct selection kept under "dtSelectedNameKhataNoAll", and ClearForm drops that state.
 * Preview opens the application page in a new window and enables the save-heirs button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data;
using Npgsql;
using System.Web.Security;
using PdeClassLibrary;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using AjaxControlToolkit;


namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {
        /// <summary>
        /// Empties the heir entry fields on the server side; txtApakFname and ddlWarasRelationM are
        /// not in this list, so they keep their values.
        /// </summary>
        public void clearWarasNamesTextbox()
        {
            txtWFname.Text = null;
            txtWMname.Text = null;
            txtWLname.Text = null;
            txtWTopanName.Text = null;
            txtWFnameEn.Text = null;
            txtWMnameEn.Text = null;
            txtWLnameEn.Text = null;
            txtWTopanNameEn.Text = null;
            txtDOB.Text = null;
            ddlReligion.Text = null;
            txtYears.Text = null;
            txtMobileno.Text = null;
            txtAdharNo.Text = null;
            txtPincode.Text = null;
            txtStateWaras.Text = null;
            txtDistWaras.Text = null;
            ddlTalWaras.Text = null;
            txtTalWaras.Text = null;
            txtVillgWaras.Text = null;
            txtAddresslin1.Text = null;
            txtAddresslin2.Text = null;
            ddlWarasRelation.Text = null;
            ddlSubWarasRelation.Text = null;
        }

        /// <summary>
        /// Unlocks the heir fields after a grid row is picked; txtStateWaras and txtDistWaras are
        /// not listed, so they keep whatever enabled state they already had.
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
            txtAdharNo.Enabled = true;
            txtApakFname.Enabled = true;
        }

        /// <summary>
        /// Locks the heir fields, the Aadhaar and guardian first-name boxes among them.
        /// </summary>
        public void disableWarasNamesTextbox()
        {
            txtWFname.Enabled = false;
            txtWMname.Enabled = false;
            txtWLname.Enabled = false;
            txtWTopanName.Enabled = false;
            txtWFnameEn.Enabled = false;
            txtWMnameEn.Enabled = false;
            txtWLnameEn.Enabled = false;
            txtWTopanNameEn.Enabled = false;
            ddlWarasRelation.Enabled = false;
            txtDOB.Enabled = false;
            ddlTalWaras.Enabled = false;
            txtTalWaras.Enabled = false;
            ddlSubWarasRelation.Enabled = false;
            txtYears.Enabled = false;
            txtMobileno.Enabled = false;
            txtAdharNo.Enabled = false;
            txtMobileno.Enabled = false;
            txtAddresslin1.Enabled = false;
            txtAddresslin2.Enabled = false;
            txtVillgWaras.Enabled = false;
            txtApakFname.Enabled = false;
            txtPincode.Enabled = false;
            ddlWarasRelationM.Enabled = false;
            ddlReligion.Enabled = false;
        }

        /// <summary>
        /// Drops the session tables that hold the heir list and the khata selection, then binds a
        /// null source so the selected-khata grid renders with no rows; the "khatano" table and the
        /// copy under "dtSelectedNameKhataNoAllDel" are not touched here.
        /// </summary>
        public void ClearForm()
        {
            Session["dtSelectedNameKhataNoAll"] = null;
            Session["dt_selected_details"] = null;
            Session["dsnamesAll"] = null;

            gdvSelectedKhataNo.DataSource = null;
            gdvSelectedKhataNo.DataBind();

            Session["dt"] = null;
            Session["fileNo"] = null;

            // The applicant fields are locked, not emptied, so any text they hold stays on the
            // page.
            txtApplicantFName.Enabled = false;
            txtApplicantMName.Enabled = false;
            txtApplicantLName.Enabled = false;
            txtApplicantTopanName.Enabled = false;
            txtApplicantEmail.Enabled = false;
            txtApplicantMob.Enabled = false;
            txtNavaneshodha.Enabled = false;
        }
        /// <summary>
        /// Loads the picked heir row into the entry form and puts the page into edit mode for that
        /// row.
        /// </summary>
        protected void gdvWarasNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow selectedRow = gdvWarasNames.SelectedRow;

            // The final true makes the ScriptManager wrap this call in a script element.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "javascript", "enableWarasDivs();enableWnames();", true);

            // Grid cells are read by fixed position, so reordering or inserting grid columns
            // shifts every index below; cells 12, 15, 18 and 22 are not copied back into the form.
            // HtmlDecode undoes the encoding the grid applies when rendering, so an apostrophe
            // shown as &#39; returns as ' in the textbox.
            txtWFname.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[4].Text);
            txtWMname.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[5].Text);
            txtWLname.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[6].Text);
            txtWTopanName.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[7].Text);
            txtWFnameEn.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[8].Text);
            txtWMnameEn.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[9].Text);
            txtWLnameEn.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[10].Text);
            txtWTopanNameEn.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[11].Text);


            DateTime dob;
            // The grid holds dates month first and the form shows them day first, so "03/25/1980"
            // becomes "25/03/1980"; a cell that does not match the pattern, an empty one among
            // them, gives a blank box instead of an exception.
            txtDOB.Text = DateTime.TryParseExact(Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[13].Text), "MM/dd/yyyy", null, System.Globalization.DateTimeStyles.None, out dob) ? dob.ToString("dd/MM/yyyy") : "";
            txtYears.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[14].Text);
            txtMobileno.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[16].Text);
            txtAdharNo.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[17].Text);

            txtPincode.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[19].Text);
            txtStateWaras.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[20].Text);
            txtDistWaras.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[21].Text);

            txtTalWaras.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[23].Text);
            txtVillgWaras.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[24].Text);

            txtAddresslin1.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[25].Text);
            txtAddresslin2.Text = Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[26].Text);


            // The names and address lines are also written in the browser through jQuery;
            // JavaScriptStringEncode escapes quotes and backslashes so a value such as O'Neil
            // cannot end the single-quoted literal early.
            string scriptNamesTextbox = "<script type='text/javascript'>$('#" + txtWFname.ClientID + "').val('" + HttpUtility.JavaScriptStringEncode(Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[4].Text))
                                                        + "');$('#" + txtWMname.ClientID + "').val('" + HttpUtility.JavaScriptStringEncode(Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[5].Text))
                                                        + "');$('#" + txtWLname.ClientID + "').val('" + HttpUtility.JavaScriptStringEncode(Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[6].Text))
                                                        + "');$('#" + txtWTopanName.ClientID + "').val('" + HttpUtility.JavaScriptStringEncode(Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[7].Text))
                                                        + "');$('#" + txtAddresslin1.ClientID + "').val('" + HttpUtility.JavaScriptStringEncode(Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[25].Text))
                                                        + "');$('#" + txtAddresslin2.ClientID + "').val('" + HttpUtility.JavaScriptStringEncode(Server.HtmlDecode(gdvWarasNames.SelectedRow.Cells[26].Text))
                                                        + "');</script>";
            // The false argument stops a second script element being added, since the string
            // already carries its own tags.
            ScriptManager.RegisterStartupScript(this, GetType(), "setTextBoxText", scriptNamesTextbox, false);
            // Disabling cell 0 turns off the chosen row's select control while that row is being
            // edited.
            gdvWarasNames.SelectedRow.Cells[0].Enabled = false;
            // The save button takes an edit caption and the add button a cancel caption for as
            // long as the row is open.
            btnSave.Text = "दुरुस्ती";
            btnAdd.Text = "रद्द करा";
            btnSave.Enabled = true;
            enableWarasNamesTextbox();
            // ViewState carries the selected row index into the next postback of this page.
            ViewState["currentRowIndex"] = gdvWarasNames.SelectedRow.RowIndex;
        }
        /// <summary>
        /// The heir table is changed through the reference read from Session["dt"] and is not
        /// written back; the cast of e means this handler only works with delete event arguments.
        /// </summary>
        protected void gdvWarasNames_RowDeleting(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)Session["dt"];
            // The index comes from the row whose delete was clicked, taken from the event
            // arguments. The index is used directly on the session table, so grid row order must
            // match table row order.
            int index = ((GridViewDeleteEventArgs)e).RowIndex;
            dt.Rows.RemoveAt(index);
            // RemoveAt takes the row out at once, and AcceptChanges then marks every remaining row
            // Unchanged, committing any other pending edits too.
            dt.AcceptChanges();
            gdvWarasNames.DataSource=dt;
            gdvWarasNames.DataBind();
        }
        /// <summary>
        /// Leaves edit mode: hides the three entry panels, turns off the select link on each grid
        /// row, clears the fields in the browser and on the server, and shows the grid panel again.
        /// </summary>
        protected void btnExit_Click(object sender, EventArgs e)
        {
            PanelAddWarasNames2.Visible = false;
            PanelAddWarasNames4.Visible = false;
            PanelAddWarasNames5.Visible = false;
            for (int j = 0; j < gdvWarasNames.Rows.Count; j++)
            {
                // Each row's template is expected to contain a LinkButton with the ID
                // lnkbtnSelect.
                LinkButton SelType1 = (LinkButton)gdvWarasNames.Rows[j].FindControl("lnkbtnSelect");
                SelType1.Enabled = false;
            }

            ScriptManager.RegisterStartupScript(UpdatePanel4, UpdatePanel4.GetType(), "javascript", "disableWarasDivs();clearWnames();", true);

            clearWarasNamesTextbox();
            PanelWarasGrid.Visible = true;
        }
        protected void HylnkViewFile_DataBinding(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds every checked khata row to the selection kept across clicks and shows the selected
        /// pairs.
        /// </summary>
        protected void btnAddKhataNo_Click(object sender, EventArgs e)
        {
            // Rows of this table are read with the grid row index j, so it must be in the same
            // order as gdvKhataNo and at least as long.
            DataTable dt_selected_details = (DataTable)Session["khatano"];
            DataTable dt_details_selected = new DataTable();
            // The two Marathi headings are used as column keys below and in the ToTable calls, so
            // they must be spelled exactly alike everywhere.
            dt_details_selected.Columns.Add("नाव");
            dt_details_selected.Columns.Add("खाता क्रमांक");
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


            DataTable dt_selected_khatadetails = new DataTable();
            bool anyChecked = false;
            for (int j = 0; j < gdvKhataNo.Rows.Count; j++)
            {
                CheckBox SelType1 = (CheckBox)gdvKhataNo.Rows[j].FindControl("chkBoxSelect");

                if (SelType1.Checked)
                {
                    anyChecked = true;
                    // dt_details_selected is not reset between rows, so each checked row adds to
                    // it and the whole set so far is merged again on every pass.
                    DataRow dr = dt_details_selected.NewRow();
                    // The holder name comes from the label, so every row added in one click gets
                    // the same name.
                    dr["नाव"] = lblKhatedarName.Text.ToString().Trim();
                    dr["खाता क्रमांक"] = Convert.ToString(dt_selected_details.Rows[j]["खाता क्रमांक"]);
                    dr["fname"] = Convert.ToString(dt_selected_details.Rows[j]["fname"]);
                    dr["mname"] = Convert.ToString(dt_selected_details.Rows[j]["mname"]);
                    dr["lname"] = Convert.ToString(dt_selected_details.Rows[j]["lname"]);
                    dr["topan_name"] = Convert.ToString(dt_selected_details.Rows[j]["topan_name"]);

                    dr["pin"] = Convert.ToString(dt_selected_details.Rows[j]["pin"]);
                    dr["pin1"] = Convert.ToString(dt_selected_details.Rows[j]["pin1"]);
                    dr["pin2"] = Convert.ToString(dt_selected_details.Rows[j]["pin2"]);
                    dr["pin3"] = Convert.ToString(dt_selected_details.Rows[j]["pin3"]);
                    dr["pin4"] = Convert.ToString(dt_selected_details.Rows[j]["pin4"]);
                    dr["pin5"] = Convert.ToString(dt_selected_details.Rows[j]["pin5"]);
                    dr["pin6"] = Convert.ToString(dt_selected_details.Rows[j]["pin6"]);
                    dr["pin7"] = Convert.ToString(dt_selected_details.Rows[j]["pin7"]);
                    dr["pin8"] = Convert.ToString(dt_selected_details.Rows[j]["pin8"]);

                    dt_details_selected.Rows.Add(dr);
                    if (Session["dtSelectedNameKhataNoAll"] != null)
                    {
                        // Reloads the distinct table saved on the previous pass or by an earlier
                        // click.
                        dt_selected_khatadetails = (DataTable)Session["dtSelectedNameKhataNoAll"];
                    }

                    if (dt_selected_khatadetails != null && dt_details_selected != null)
                    {
                        // With no primary key, Merge appends rows instead of matching them, so
                        // repeats appear here; on its first run the empty table also takes its
                        // columns from the merged one.
                        dt_selected_khatadetails.Merge(dt_details_selected);
                    }
                    else
                    {
                        dt_selected_khatadetails = dt_details_selected;
                    }

                    // The distinct ToTable removes those repeats: with rows 0 and 2 checked, the
                    // first pass stores A, the second merges A and C into A, giving A, A, C, and
                    // the stored result is A, C.
                    Session["dtSelectedNameKhataNoAll"] = dt_selected_khatadetails.DefaultView.ToTable(true, "खाता क्रमांक", "नाव", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
                    // The grid and the copy under the Del key keep only distinct khata-number and
                    // name pairs, so the same khata added again under the same name appears once.
                    gdvSelectedKhataNo.DataSource = dt_selected_khatadetails.DefaultView.ToTable(true, "खाता क्रमांक", "नाव");
                    Session["dtSelectedNameKhataNoAllDel"] = dt_selected_khatadetails.DefaultView.ToTable(true, "खाता क्रमांक", "नाव");
                    gdvSelectedKhataNo.DataBind();
                    PanelgdvSelectedKhataNo.Visible = true;
                    lblKhatanoSel.Visible = true;
                    btnWarasNames.Visible = true;
                    divBojatype.Visible = true;
                    lblchkWarasApplicant.Visible = true;
                    // Convert.ToInt32 turns a missing roleid into 0, so these fields stay hidden
                    // unless the session holds 4.
                    if (Convert.ToInt32(Session["roleid"]) == 4)
                    {
                        lbltxtTharavKra.Visible = true;
                        txtTharavKra.Visible = true;
                    }



                }


            }
            if (!anyChecked)
            {
                // Runs once per click, only when no row was checked.
                string scriptString = "Please select Khata no to Add";
                // ShowSuccessMesage is a client-side function that receives the warning text.
                ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + scriptString + "');", true);
            }
        }
        /// <summary>
        /// Opens the application preview in a new window and then allows the heirs to be saved.
        /// </summary>
        protected void btnpreview_Click(object sender, EventArgs e)
        {
            // The "form" flag picks which session key holds the application id; Convert.ToInt64
            // gives 0 when that key is missing.
            if (Convert.ToInt32(Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(Session["app_id"]);
            }
            else
            {
                applicationid = Convert.ToInt64(Session["applicationid"]);
            }

            // string.Format has no placeholders here, so the URL passes through unchanged; an id
            // of 42 opens frm_VarasAppln.aspx?id=42.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "newWindow", string.Format("window.open('frm_VarasAppln.aspx?id=" + applicationid + "')", new object[0]), true);
            btnSaveWaras.Enabled = true;
            btnSaveWaras.Visible = true;
            // The flag is stored as the string "True", not as a boolean.
            Session["Preview"] = "True";

        }
    }
}
