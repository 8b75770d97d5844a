/*
 * Handles a Web Forms page that takes a mutation application: the user searches holders by name
 * through the PDELRService client, picks a holder and khata numbers, chooses survey rows, uploads
 * a PDF, saves everything to PostgreSQL and opens the receipt or application page. Steps pass data
 * through Session rather than fields: location codes, "dsnames", "dtPins", "dtKhataPins",
 * "dtSelectedPinsAll", "dtSelectedPins" and "applicationid". The handlers must run in order
 * (search, holder, khata, add survey, save), because each one casts the Session entry the previous
 * one wrote. Saving runs the application insert and one insert per selected survey inside a single
 * Npgsql transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Npgsql;
using PdeClassLibrary;
using System.IO;
using System.Configuration;
using System.Data.OleDb;

namespace CalroMex
{
    public partial class frm_Gahankhat : System.Web.UI.Page
    {
        DataTable dt = new DataTable();
        DataSet ds = new DataSet();
        /// <summary>
        /// Helper used for drawing a new application id and for the row inserts in
        /// btnSaveIkrar_Click.
        /// </summary>
        clsCommonFunction objcon = new clsCommonFunction();
        clsValidInput objvalidip = new clsValidInput();
        /// <summary>
        /// Name parts are split out of the selected holder's value in btnSaveIkrar_Click. Web Forms
        /// builds a new page object on every request, so these fields hold nothing between
        /// postbacks.
        /// </summary>
        String fname = String.Empty;
        String mname = String.Empty;
        String lname = String.Empty;
        String topan_name = String.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first load. Clearing the accumulated survey selection stops picks
            // from an earlier visit in the same session from merging into a new application.
            if (!IsPostBack)
            {
                // Fills the application date as day/month/year text.
                txtAplnDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                Session["dtSelectedPinsAll"] = null;
            }
        }

        protected void txtAge_TextChanged(object sender, EventArgs e)
        {

        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // A new id is drawn on every click, even when the file is rejected. It replaces
            // Session["applicationid"], which the save, receipt and application handlers read.
            long appId = objcon.funReturnApplnId();
            Session["applicationid"] = appId;
            string mutationname = Convert.ToString(Session["mutname"]);

            // Base folder comes from the appSettings key "drive". Uploads go under a "PDE UPLOADS"
            // subfolder of it.
            string _sFolderName = ConfigurationManager.AppSettings["drive"];

            try
            {
                bool chkBoxAcceptstatus = chkBoxAccept.Checked;

                // Both a posted file and the acceptance checkbox are required. Otherwise an alert
                // is registered and the handler returns.
                if (phtUpload.HasFile && chkBoxAcceptstatus != false)
                {
                    // GetFileName drops any client-side path, so "C:\docs\a.pdf" becomes "a.pdf".
                    string fileIdProof = Path.GetFileName(phtUpload.PostedFile.FileName);
                    string fileNameIdProof = Path.GetFileNameWithoutExtension(fileIdProof);
                    // Lowercased so that ".PDF" also passes the check below.
                    string fileExtIdProof = Path.GetExtension(fileIdProof).ToLower();

                    // With drive "D:", id 123 and mutation name "X", this gives "D:\PDE
                    // UPLOADS\_123_X".
                    string directoryname = _sFolderName + "\\PDE UPLOADS\\_" + appId + "_" + mutationname;

                    // CreateDirectory does nothing if the folder exists. It runs before the
                    // extension check, so a rejected file still leaves the folder in place.
                    Directory.CreateDirectory(directoryname);


                    if (fileExtIdProof != ".pdf")
                    {
                        string alerstr = "<script language='javascript'>alert('Please upload file in .pdf  file format Only');</script>";
                        ClientScript.RegisterStartupScript(GetType(), "PopupScript", alerstr);
                    }
                    else
                        phtUpload.SaveAs(directoryname + "\\" + fileIdProof);
                }
                else
                {
                    string alerstr = "<script language='javascript'>alert('File not selected Plz. select a File./ Please assure that checkbox is checked');</script>";
                    ClientScript.RegisterStartupScript(GetType(), "PopupScript", alerstr);
                    return;

                }
            }

            catch
            {
            }
        }

        protected void BtnSearchKhatedar_Click(object sender, EventArgs e)
        {
            string strKhatedarName;
            strKhatedarName = txtNavaneshodha.Text;
            // These Session keys must already be set. ToString on a missing entry throws
            // NullReferenceException.
            string strDistrictCode = Session["d_code"].ToString();
            string strTaluka_code = Session["t_code"].ToString();
            string straVillageCode = Session["v_code"].ToString();

            PDELRService.IxdaVoPellatraClient _svcixdavor = new PDELRService.IxdaVoPellatraClient();
            // Searches by the typed name within the district, taluka and village codes from
            // Session. The remaining arguments are passed as literals.
            DataSet dsnames = _svcixdavor.GetSubServeyByName(strDistrictCode, strTaluka_code, straVillageCode, strKhatedarName, "B","","","","");

            DataView dv = dsnames.Tables[0].DefaultView;

            // Keeps one row per distinct combination of display name and the four name parts.
            // Holders whose parts match appear once, however many records they have.
            DataTable dtnames1 = dv.ToTable(true, "name", "fname", "mname", "lname", "topan_name");

            // Expression column that joins the parts with '#'. For fname "A", mname "B", lname "C"
            // and an empty topan_name it yields "A#B#C#", which btnSaveIkrar_Click splits back
            // into four parts.
            dtnames1.Columns.Add(new DataColumn("fullname", Type.GetType("System.String"), "fname + '#' + mname + '#' + lname + '#' + topan_name"));

            // When the search finds nothing, the drop-down keeps whatever items it already had.
            if (dtnames1.Rows.Count > 0)
            {
                ddlKhatedar.DataSource = dtnames1;
                ddlKhatedar.DataTextField = "name";
                ddlKhatedar.DataValueField = "fullname";
                ddlKhatedar.DataBind();

                // Placeholder at index 0. Its value equals its text and contains no '#'.
                ddlKhatedar.Items.Insert(0, "---निवडा---");
                ddlKhatedar.Enabled = true;
            } 

            // The full result, including survey and pin columns, is kept for the holder selection
            // handler. It is stored even when empty.
            Session["dsnames"] = dsnames;
            
        }

        protected void ddlKhatedar_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblKhatedarName.Visible = true;
            // Shows the '#'-joined value, not the display name.
            lblKhatedarName.Text = "नाव : - " + ddlKhatedar.SelectedValue;

            // Null if no search has run in this session, which makes the next line throw.
            DataSet _dsowners = (DataSet)Session["dsnames"];

            if (_dsowners.Tables.Count > 0)
            {
                if (_dsowners.Tables[0].Rows.Count > 0)
                {
                    string pin = string.Empty;
                    DataTable _dt = new DataTable();

                    _dt.Columns.Add("khata_no");
                    _dt.Columns.Add("fname");
                    _dt.Columns.Add("mname");
                    _dt.Columns.Add("lname");
                    _dt.Columns.Add("topan_name");
                    _dt.Columns.Add("सर्व्हे नं.");
                    _dt.Columns.Add("pin");
                    _dt.Columns.Add("pin1");
                    _dt.Columns.Add("pin2");
                    _dt.Columns.Add("pin3");
                    _dt.Columns.Add("pin4");
                    _dt.Columns.Add("pin5");
                    _dt.Columns.Add("pin6");
                    _dt.Columns.Add("pin7");
                    _dt.Columns.Add("pin8");

                    // Filters by display name. Single quotes are doubled for the Select
                    // expression, so O'Neil becomes 'O''Neil'. Every record with that name is
                    // copied, across all name-part combinations.
                    foreach (DataRow dr in _dsowners.Tables[0].Select("name = '" + ddlKhatedar.SelectedItem.Text.ToString().Replace("'", "''") + "'"))
                    {
                        DataRow drow = _dt.NewRow();
                        drow["khata_no"] = dr["khata_no"].ToString();
                        drow["fname"] = dr["fname"].ToString();
                        drow["mname"] = dr["mname"].ToString();
                        drow["lname"] = dr["lname"].ToString();
                        drow["topan_name"] = dr["topan_name"].ToString();
                        // The survey column takes its value from the source's pincase column.
                        drow["सर्व्हे नं."] = dr["pincase"].ToString();
                        drow["pin"] = dr["pin"].ToString();
                        drow["pin1"] = dr["pin1"].ToString();
                        drow["pin2"] = dr["pin2"].ToString();
                        drow["pin3"] = dr["pin3"].ToString();
                        drow["pin4"] = dr["pin4"].ToString();
                        drow["pin5"] = dr["pin5"].ToString();
                        drow["pin6"] = dr["pin6"].ToString();
                        drow["pin7"] = dr["pin7"].ToString();
                        drow["pin8"] = dr["pin8"].ToString();

                        _dt.Rows.Add(drow);

                    }

                    if (_dt != null)
                    {
                        if (_dt.Rows.Count > 0)
                        {
                            DataView dv = _dt.DefaultView;
                            // One grid row per distinct khata number and name combination. The
                            // per-survey detail stays in _dt, which is saved as "dtPins" for the
                            // khata checkboxes.
                            DataTable dview = dv.ToTable(true, "khata_no", "fname", "mname", "lname", "topan_name");

                            gdvKhatedarNos.DataSource = dview;
                            gdvKhatedarNos.DataBind();

                            PanelgdvKhatedarNos.Visible = true;
                            Session["dtPins"] = _dt;

                        }
                    }
                }
            }

            // Changing the holder always empties and hides the pin grid, so survey rows from a
            // previous holder are not left selectable.
            gdvKhatedarPin.DataSource = null;
            gdvKhatedarPin.DataBind();
            PanelgdvKhatedarPin.Visible = false;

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

        public void clearWarasNamesTextbox()
        {

        }

        public void enableWarasNamesTextbox()
        {

        }

        public void disableWarasNamesTextbox()
        {

        }

        protected void gdvKhatedarPins_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
        }

        protected void chkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The header checkbox drives every row checkbox in the khata grid.
            CheckBox chkAll = (CheckBox)gdvKhatedarNos.HeaderRow.FindControl("chkBoxSelectAll");
            if (chkAll.Checked == true)
            {
                for (int i = 0; i < gdvKhatedarNos.Rows.Count; i++)
                {
                    CheckBox chkBoxSelect = (CheckBox)gdvKhatedarNos.Rows[i].FindControl("chkBoxSelect");
                    chkBoxSelect.Checked = true;
                }

                DataTable dtpins = (DataTable)Session["dtpins"];

                DataView dv = dtpins.DefaultView;
                // ToTable(false, ...) keeps every row in table order. Grid row i therefore matches
                // row i of the table stored as "dtKhataPins", which btnAddSurvey_Click reads by
                // index.
                DataTable dview = dv.ToTable(false, "सर्व्हे नं.");

                gdvKhatedarPin.DataSource = dview;
                gdvKhatedarPin.DataBind();
                Session["dtKhataPins"] = dtpins;
                PanelgdvKhatedarPin.Visible = true;

            }
            else
            {
                for (int i = 0; i < gdvKhatedarNos.Rows.Count; i++)
                {
                    CheckBox chkBoxSelect = (CheckBox)gdvKhatedarNos.Rows[i].FindControl("chkBoxSelect");
                    chkBoxSelect.Checked = false;
                }

                // When unchecked, all rows are cleared and the pin grid is bound to nothing, but
                // it stays visible.
                gdvKhatedarPin.DataSource = null;
                gdvKhatedarPin.DataBind();
                PanelgdvKhatedarPin.Visible = true;
            }


        }

        protected void btnAddSurvey_Click(object sender, EventArgs e)
        {
            // Needs a prior khata selection. Clone copies only the schema, so dt starts empty with
            // the same columns.
            DataTable dtKhataPins = (DataTable)Session["dtKhataPins"];
            DataTable dt = dtKhataPins.Clone();
            DataTable dtfinal = new DataTable();

            for (int i = 0; i < gdvKhatedarPin.Rows.Count; i++)
            {
                CheckBox chkBoxSelect = (CheckBox)gdvKhatedarPin.Rows[i].FindControl("chkBoxSelect");

                if (chkBoxSelect.Checked == true)
                    {
                        DataRow drow = dt.NewRow();
                        // Copies row i of dtKhataPins for grid row i, relying on both being in the
                        // same order and count.
                        drow.ItemArray = dtKhataPins.Rows[i].ItemArray;
                       
                        dt.Rows.Add(drow);

                        // The accumulated table is reloaded from Session on each checked row. When
                        // none exists, the new empty dtfinal is used, and Merge adds the columns
                        // to it.
                        if (Session["dtSelectedPinsAll"]!=null)
                        {
                            dtfinal = (DataTable)Session["dtSelectedPinsAll"];
                        }

                        if (dtfinal != null && dt != null)
                        {
                            // dt keeps growing inside the loop and is merged whole each time.
                            // Checking rows A and B appends A, then A and B, giving A, A, B; the
                            // distinct view below collapses this to A, B.
                            dtfinal.Merge(dt);
                        }
                        else
                        {
                            dtfinal = dt;
                        }
                   }

            }

            // Nothing changes unless at least one pin row was checked on this click.
            if (dt.Rows.Count > 0)
            {   
                DataView dv = dtfinal.DefaultView;
                // Distinct over the survey and pin columns only. The same survey reached through
                // two khata numbers shows as one row.
                DataTable dview = dv.ToTable(true, "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
                Session["dtSelectedPinsAll"] = dtfinal;

                gdvSelectedPins.DataSource = dview;
                // This distinct view, not dtfinal, is what btnSaveIkrar_Click inserts.
                Session["dtSelectedPins"] = dview;
                gdvSelectedPins.DataBind();
                PanelgdvSelectedPins.Visible = true;
            }
        }

        protected void chkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Survey rows for the chosen holder, stored by ddlKhatedar_SelectedIndexChanged.
            DataTable dtPins = (DataTable)Session["dtPins"];
            DataTable dtKhataPins = dtPins.Clone();
            DataTable dt = dtPins.Clone();

            for (int i = 0; i < gdvKhatedarNos.Rows.Count; i++)
            {
                CheckBox chkBoxSelect = (CheckBox)gdvKhatedarNos.Rows[i].FindControl("chkBoxSelect");

                if (chkBoxSelect.Checked == true)
                {
                    DataView dvKhataNo = dtPins.DefaultView;

                    // Assumes grid row i matches the i-th distinct khata number in dtPins. Each
                    // checked khata copies all of its survey rows. The distinct list is rebuilt on
                    // every iteration.
                    foreach (DataRow drPins in dtPins.Select("khata_no='" + dvKhataNo.ToTable(true, "khata_no").Rows[i]["khata_no"] + "'"))
                    {
                        DataRow drow = dt.NewRow();
                        drow["khata_no"] = Convert.ToString(drPins["khata_no"]);
                        drow["सर्व्हे नं."] = Convert.ToString(drPins["सर्व्हे नं."]);
                        drow["pin"] = Convert.ToString(drPins["pin"]);
                        drow["pin1"] = Convert.ToString(drPins["pin1"]);
                        drow["pin2"] = Convert.ToString(drPins["pin2"]);
                        drow["pin3"] = Convert.ToString(drPins["pin3"]);
                        drow["pin4"] = Convert.ToString(drPins["pin4"]);
                        drow["pin5"] = Convert.ToString(drPins["pin5"]);
                        drow["pin6"] = Convert.ToString(drPins["pin6"]);
                        drow["pin7"] = Convert.ToString(drPins["pin7"]);
                        drow["pin8"] = Convert.ToString(drPins["pin8"]);
                        dt.Rows.Add(drow);

                    }
                }
            }


            if (dt.Rows.Count > 0)
            {
                DataView dv = dt.DefaultView;
                // The grid shows distinct rows, while dtKhataPins below keeps every copied row.
                // btnAddSurvey_Click indexes dtKhataPins by grid row.
                DataTable dview = dv.ToTable(true, "khata_no", "सर्व्हे नं.", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");

                gdvKhatedarPin.DataSource = dview;
                gdvKhatedarPin.DataBind();

                Session["dtKhataPins"] = dt;
                PanelgdvKhatedarPin.Visible = true;
                
            }
            else
            {
                // With no khata checked, the pin grid is bound to nothing but left visible.
                gdvKhatedarPin.DataSource = null;
                gdvKhatedarPin.DataBind();
                PanelgdvKhatedarPin.Visible = true;
            }

        }

       protected void btnSaveIkrar_Click(object sender, EventArgs e)
        {
            string connectionstring;

            try
            {
                // A missing connection string entry throws here, and the outer catch shows it as
                // an alert.
                connectionstring = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
                using (DbConnection connection = new NpgsqlConnection(connectionstring))
                {
                    connection.Open();

                    // Commit is reached only after the application insert and every survey insert
                    // return without throwing. Any exception inside rolls everything back.
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        DbCommand _cmd = connection.CreateCommand();
                        using (_cmd)
                        {
                            _cmd.Transaction = transaction;
                            _cmd.CommandType = CommandType.Text;

                            try
                            {
                                // Convert.ToInt64 of a missing Session value gives 0, so saving
                                // before any upload uses id 0.
                                long strApplnID = Convert.ToInt64(Session["applicationid"]);

                                // Splits the trimmed value on '#'. "A#B#C#" gives four parts, with
                                // an empty topan_name. The placeholder has no '#', so it becomes
                                // fname. More than four parts leaves every name field empty.
                                if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 4)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                    mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                    lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];
                                    topan_name = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[3];
                                }
                                else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 3)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                    mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                    lname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[2];
                                }
                                else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 2)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                    mname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[1];
                                }
                                else if (ddlKhatedar.SelectedValue.Trim().ToString().Split('#').Length == 1)
                                {
                                    fname = ddlKhatedar.SelectedValue.Trim().ToString().Split('#')[0];
                                }


                                //insert application in mhror_pde table
                               
                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_name, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg", " '" + EscapeLiteral(Session["username"]) + "', " + strApplnID + " , '" + txtApplicantName.Text.ToString().Trim().Replace("'", "''") + "', '" + System.DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + EscapeLiteral(Session["mutname"]) + "','" + EscapeLiteral(Session["d_code"]) + "','" + EscapeLiteral(Session["d_name"]) + "','" + EscapeLiteral(Session["t_code"]) + "','" + EscapeLiteral(Session["t_name"]) + "','" + EscapeLiteral(Session["v_code"]) + "','" + EscapeLiteral(Session["v_name"]) + "',1,'Received'",ref _cmd);


                                //insert pins in mhror_pde.pde_ikrar_survey table
                                DataTable dtpins = (DataTable)Session["dtSelectedPins"];

                                for (int i = 0; i < dtpins.Rows.Count; i++)
                                {
                                    // One row per selected survey. The survey number goes into
                                    // pincase, and the application id goes into ikrar_id.
                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_ikrar_survey", "pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, " +
                                                                "pin8, pincase, ikrar_id, ccode", " '" + EscapeLiteral(dtpins.Rows[i]["pin"].ToString().Trim()) + "','" +
                                                                EscapeLiteral(dtpins.Rows[i]["pin1"].ToString().Trim()) + "','" + EscapeLiteral(dtpins.Rows[i]["pin2"].ToString().Trim()) + "','" +
                                                                EscapeLiteral(dtpins.Rows[i]["pin3"].ToString().Trim()) + "','" + EscapeLiteral(dtpins.Rows[i]["pin4"].ToString().Trim()) + "','" +
                                                                EscapeLiteral(dtpins.Rows[i]["pin5"].ToString().Trim()) + "','" + EscapeLiteral(dtpins.Rows[i]["pin6"].ToString().Trim()) + "','" +
                                                                EscapeLiteral(dtpins.Rows[i]["pin7"].ToString().Trim()) + "','" + EscapeLiteral(dtpins.Rows[i]["pin8"].ToString().Trim()) + "','" +
                                                                EscapeLiteral(dtpins.Rows[i]["सर्व्हे नं."].ToString().Trim()) + "'," + strApplnID + " ,'" + EscapeLiteral(Session["v_code"]) + "'", ref _cmd);
                                }
                                
                                transaction.Commit();

                                // Disabling the button only after commit blocks a second save from
                                // the page this response renders.
                                btnSaveIkrar.Enabled = false;
                            }
                            catch (Exception ex)
                            {
                                transaction.Rollback();

                                // The exception message is encoded so it can sit inside the
                                // JavaScript string literal.
                                String alerstr1 = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                                ClientScript.RegisterStartupScript(GetType(), "PopupScript", alerstr1);
                            }
                        }
                    }
                    // Explicit close; leaving the using block would dispose the connection anyway.
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction, such as reading the connection string
                // or opening the connection.
                String alerstr = "<script language='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ex.Message)) + "');</script>";
                ClientScript.RegisterStartupScript(GetType(), "PopupScript", alerstr);
            }

        }

        protected void btnGenerateReceipt_Click(object sender, EventArgs e)
        {
            long strApplnID = Convert.ToInt64(Session["applicationid"]);

            // Opens the receipt in a new window. The URL is the literal "frm_Receipt.aspx?id= "
            // followed by the id, for example "frm_Receipt.aspx?id= 123".
            ClientScript.RegisterStartupScript(GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_Receipt.aspx?id= " + strApplnID));
        }

        protected void btnGenerateAppln_Click(object sender, EventArgs e)
        {
            long strApplnID= Convert.ToInt64(Session["applicationid"]);


            // Uses the same script key, "Receipt", as the receipt button. Each click posts back
            // separately, so only one of the two registers per response.
            ClientScript.RegisterStartupScript(GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_IkrarAppln.aspx?id= " + strApplnID));
        }

        protected void chkBoxSelect_CheckedChanged1(object sender, EventArgs e)
        {

        }

        private static string EscapeLiteral(object value)
        {
            // Convert.ToString turns null into "", so a missing Session value becomes an empty
            // literal. O'Neil becomes O''Neil for use inside single quotes.
            return Convert.ToString(value).Replace("'", "''");
        }

        protected void btnSaveIkrar_Click1(object sender, EventArgs e)
        {

        }
    }
}
