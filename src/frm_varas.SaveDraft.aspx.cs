/*
 * Saves the current application's draft rows when btnNext2 is clicked, all inside one Npgsql
 * transaction. It first deletes the existing draft rows for the application id, which comes from
 * Session["app_id"] when Session["form"] is 1 and from Session["applicationid"] otherwise. It then
 * merges the selected rows with the name tables held in session into one distinct table and writes
 * one pde_waras_draft row per merged row. Next it writes one pde_waras_details_draft row per row
 * of Session["dt"]. Every database call goes through objcon with the same command, so a failure
 * anywhere also rolls back the deletes and the old draft stays. On success a client script
 * advances the page; on failure an error popup is shown.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.OleDb;
using PdeClassLibrary;
using System.ServiceModel;
using Npgsql;
using System.Drawing.Imaging;

namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {

    /// <summary>
    /// Prepares a value for a single-quoted SQL or DataTable filter literal by doubling single
    /// quotes, so a'b becomes a''b. It takes object so that null and DBNull.Value both convert to
    /// an empty string instead of throwing.
    /// </summary>
    private static string EscapeQuote(object value)
    {
        return Convert.ToString(value).Replace("'", "''");
    }

    protected void btnNext2_Click(object sender, EventArgs e)
    {
        // Read outside the try, so an absent connection string entry throws out of the handler
        // without the error popup.
        string strConnString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
        try
        {
            // The using block closes the connection on every exit path, including the error paths
            // below.
            using (System.Data.Common.DbConnection Connn = new NpgsqlConnection(strConnString))
            {
                Connn.Open();

                // Disposing a transaction that was never committed rolls it back, so any path that
                // leaves this block without reaching Commit discards the deletes and inserts.
                using (System.Data.Common.DbTransaction transaction = Connn.BeginTransaction())
                {
                    // One command is shared by every objcon call below and passed by ref. Binding
                    // it to the transaction here is what makes the deletes and inserts commit or
                    // roll back together.
                    System.Data.Common.DbCommand command = Connn.CreateCommand();
                    using (command)
                    {
                        command.Transaction = transaction;
                        command.CommandType = System.Data.CommandType.Text;
                        try
                        {
                         
                            // Convert.ToInt32 turns an absent Session["form"] into 0, so only an
                            // explicit 1 selects app_id and every other value uses applicationid.
                            // The same test repeats at each insert, so all rows of one save carry
                            // the same id.
                            if (Convert.ToInt32(Session["form"]) == 1)
                                {
                                    // Clearing both draft tables for this id first makes a
                                    // repeated save replace the earlier draft instead of adding to
                                    // it. Convert.ToInt64 keeps the id numeric in the concatenated
                                    // condition and throws on a non-numeric session value.
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_id= " + Convert.ToInt64(Session["app_id"]), ref command);
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_draft", "waras_id= " + Convert.ToInt64(Session["app_id"]), ref command);
                                }
                                else
                                {
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_id= " + Convert.ToInt64(Session["applicationid"]), ref command);
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_draft", "waras_id= " + Convert.ToInt64(Session["applicationid"]), ref command);
                                }
                                DataTable dtSelected = new DataTable();

                                #region "Late Fee Section"

                                // For the RS dashboard, the selected rows and the late fee both
                                // come from Session["dt_mutseller"], with the fee taken from its
                                // first row, so an empty table throws and rolls back. Otherwise
                                // the rows come from Session["dtSelectedNameKhataNoAll"] and the
                                // fee from the hidden field hdnLateF.
                                if (Convert.ToString(Session["dashboardtype"]) == "RS")
                                {
                                    dtSelected = (DataTable)Session["dt_mutseller"];
                                    feeValue = dtSelected.Rows[0]["latefee"].ToString();
                                }
                                else
                                {
                                    dtSelected = (DataTable)Session["dtSelectedNameKhataNoAll"];
                                    feeValue = hdnLateF.Value;
                                }

                                #endregion
                                if (Convert.ToString(Session["dtSelectedNameKhataNoAll"]) != null || Convert.ToString(Session["dsnamesAll"]) != null)
                                {

                                    DataTable dtnames = new DataTable();
                                    DataTable dt_aad = new DataTable();

                                    // Absent session entries leave these as empty tables, which
                                    // the Rows.Count checks below skip.
                                    if (Session["dsnamesAll"] != null) { dtnames = (Session["dsnamesAll"] as DataSet).Tables[0]; }
                                    if (Session["dt_original_old_del"] != null) { dt_aad = (DataTable)Session["dt_original_old_del"]; }

                                    // Checked after dt_original_old_del, so when both session
                                    // entries exist, dt_mutseller is the one used.
                                    if (Session["dt_mutseller"] != null) { dt_aad = (DataTable)Session["dt_mutseller"]; }

                                    // Clone copies only the columns of dtSelected, not its rows.
                                    // dtSelected must therefore have every column assigned below
                                    // (the name parts, "नाव" and pin through pin8), or the
                                    // assignment throws.
                                    DataTable dt_selected_details = dtSelected.Clone();
                                    for (int i = 0; i < dtSelected.Rows.Count; i++)
                                    {
                                        // dtnames is an empty table when Session["dsnamesAll"] was
                                        // absent, so this source is skipped for every row.
                                        if (dtnames != null && dtnames.Rows.Count > 0)
                                        {
                                            // Matches name rows on khata number and all four name
                                            // parts, with each value escaped for the filter
                                            // literal.
                                            foreach (DataRow dr in dtnames.Select("khata_no='" + EscapeQuote(dtSelected.Rows[i]["खाता क्रमांक"]) + "' and fname='" + EscapeQuote(dtSelected.Rows[i]["fname"]) + "' and mname='" + EscapeQuote(dtSelected.Rows[i]["mname"]) + "' and lname='" + EscapeQuote(dtSelected.Rows[i]["lname"]) + "' and topan_name='" + EscapeQuote(dtSelected.Rows[i]["topan_name"]) + "'  "))
                                            {
                                                DataRow dr1 = dt_selected_details.NewRow();
                                                // dtnames uses English column names, so khata_no is
                                                // copied into "खाता क्रमांक" and name into "नाव".
                                                dr1["खाता क्रमांक"] = Convert.ToString(dr["khata_no"]);
                                                dr1["fname"] = Convert.ToString(dr["fname"]);
                                                dr1["mname"] = Convert.ToString(dr["mname"]);
                                                dr1["lname"] = Convert.ToString(dr["lname"]);
                                                dr1["topan_name"] = Convert.ToString(dr["topan_name"]);
                                                dr1["नाव"] = Convert.ToString(dr["name"]);
                                                dr1["pin"] = Convert.ToString(dr["pin"]);
                                                dr1["pin1"] = Convert.ToString(dr["pin1"]);
                                                dr1["pin2"] = Convert.ToString(dr["pin2"]);
                                                dr1["pin3"] = Convert.ToString(dr["pin3"]);
                                                dr1["pin4"] = Convert.ToString(dr["pin4"]);
                                                dr1["pin5"] = Convert.ToString(dr["pin5"]);
                                                dr1["pin6"] = Convert.ToString(dr["pin6"]);
                                                dr1["pin7"] = Convert.ToString(dr["pin7"]);
                                                dr1["pin8"] = Convert.ToString(dr["pin8"]);
                                                dt_selected_details.Rows.Add(dr1);
                                            }
                                        }

                                        if (dt_aad != null && dt_aad.Rows.Count > 0)
                                        {
                                            // Only the khata number is matched here, so every row
                                            // of dt_aad for that khata is added, whatever the
                                            // names.
                                            string strSelect = "खाता_क्रमांक='" + EscapeQuote(dtSelected.Rows[i]["खाता क्रमांक"]) + "'";
                                            foreach (DataRow dr in dt_aad.Select(strSelect))
                                            {
                                                DataRow dr1 = dt_selected_details.NewRow();
                                                // dt_aad already uses the selected table's column
                                                // names, so each value is copied under the same
                                                // name.
                                                dr1["खाता क्रमांक"] = Convert.ToString(dr["खाता क्रमांक"]);
                                                dr1["fname"] = Convert.ToString(dr["fname"]);
                                                dr1["mname"] = Convert.ToString(dr["mname"]);
                                                dr1["lname"] = Convert.ToString(dr["lname"]);
                                                dr1["topan_name"] = Convert.ToString(dr["topan_name"]);
                                                dr1["नाव"] = Convert.ToString(dr["नाव"]);
                                                dr1["pin"] = Convert.ToString(dr["pin"]);
                                                dr1["pin1"] = Convert.ToString(dr["pin1"]);
                                                dr1["pin2"] = Convert.ToString(dr["pin2"]);
                                                dr1["pin3"] = Convert.ToString(dr["pin3"]);
                                                dr1["pin4"] = Convert.ToString(dr["pin4"]);
                                                dr1["pin5"] = Convert.ToString(dr["pin5"]);
                                                dr1["pin6"] = Convert.ToString(dr["pin6"]);
                                                dr1["pin7"] = Convert.ToString(dr["pin7"]);
                                                dr1["pin8"] = Convert.ToString(dr["pin8"]);
                                                dt_selected_details.Rows.Add(dr1);
                                            }
                                        }

                                        // ToTable(true, ...) keeps only distinct rows over the
                                        // fifteen listed columns and drops any other column, so a
                                        // holder found in both dtnames and dt_aad with identical
                                        // values remains once. It runs after each selected row and
                                        // the result replaces dt_selected_details. Later rows are
                                        // therefore appended to an already-distinct table, and the
                                        // session copy ends up distinct as a whole.
                                        Session["dt_selected_details"] = dt_selected_details.DefaultView.ToTable(true, new string[] { "खाता क्रमांक", "नाव", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8" });
                                        dt_selected_details = (DataTable)Session["dt_selected_details"];

                                    }

                                    // Header draft rows are written only when at least one row was
                                    // found. The Session["dt"] section below is outside this block
                                    // and runs either way.
                                    if (dt_selected_details != null && dt_selected_details.Rows.Count > 0)
                                    {

                                        #region "Update Talathi Kravaas Fee"
                                        // An empty value is written back to the text box as 0, so
                                        // both the stored value and the control show 0 after the
                                        // postback.
                                        if (txtTharavKra.Text == string.Empty)
                                        {
                                            txtTharavKra.Text = "0";
                                        }

                                        if (Convert.ToInt32(Session["form"]) == 1)
                                        {
                                                    for (int i1 = 0; i1 < dt_selected_details.Rows.Count; i1++)
                                                    {
                                                        // Writes one pde_waras_draft row per distinct row,
                                                        // using the same session id for waras_id and
                                                        // application_id. The death date is parsed as
                                                        // dd/MM/yyyy and written as MM/dd/yyyy, so
                                                        // 05/03/2020 becomes 03/05/2020; text in any other
                                                        // shape throws FormatException and rolls the whole
                                                        // save back. The null provider means the current
                                                        // culture supplies the date separator.
                                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_draft", "waras_id,mut_type, mayat_fname, mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, khata_no, mayat_date, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, waras_tharav_kra,latefee, application_id, ccode", " " + Convert.ToInt64(Session["app_id"]) + " ,'" + EscapeQuote(Session["muttype"].ToString()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["fname"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["mname"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["lname"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["topan_name"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["नाव"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["खाता क्रमांक"].ToString().Trim()) + "','" + DateTime.ParseExact(txtDeathDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin1"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin2"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin3"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin4"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin5"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin6"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin7"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin8"].ToString().Trim()) + "','" + EscapeQuote(Convert.ToString(txtTharavKra.Text).Trim()) + "','" + EscapeQuote(feeValue) + "'," + Convert.ToInt64(Session["app_id"]) + ",'" + EscapeQuote(Session["v_code"]) + "' ", ref command);
                                                    }
                                                }
                                                else
                                                {
                                                for (int i1 = 0; i1 < dt_selected_details.Rows.Count; i1++)
                                                {
                                                    // Same insert as the form 1 branch, with
                                                    // Session["applicationid"] in place of
                                                    // Session["app_id"].
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_draft", "waras_id,mut_type, mayat_fname, mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, khata_no, mayat_date, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, waras_tharav_kra,latefee, application_id, ccode", " " + Convert.ToInt64(Session["applicationid"]) + " ,'" + EscapeQuote(Session["muttype"].ToString()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["fname"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["mname"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["lname"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["topan_name"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["नाव"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["खाता क्रमांक"].ToString().Trim()) + "','" + DateTime.ParseExact(txtDeathDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin1"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin2"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin3"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin4"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin5"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin6"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin7"].ToString().Trim()) + "','" + EscapeQuote(dt_selected_details.Rows[i1]["pin8"].ToString().Trim()) + "','" + EscapeQuote(Convert.ToString(txtTharavKra.Text).Trim()) + "','" + EscapeQuote(feeValue) + "'," + Convert.ToInt64(Session["applicationid"]) + ",'" + EscapeQuote(Session["v_code"]) + "' ", ref command);
                                                }
                                            }


                                    }

                                    #endregion

                                    #region "Save Varasdar "
                                    // Each row of Session["dt"] becomes one details row. If the
                                    // entry is absent, the cast yields null and reading Rows
                                    // throws, rolling the save back.
                                    DataTable dtWaras = (DataTable)Session["dt"];
                                    for (int i = 0; i < dtWaras.Rows.Count; i++)
                                    {
                                        // These are instance fields reused for every row, so they
                                        // are reset here; otherwise a shorter name would keep the
                                        // later parts of the previous row's name.
                                        fname = string.Empty;
                                        mname = string.Empty;
                                        lname = string.Empty;
                                        topan_name = string.Empty;

                                        // The "अपाक नाव" value is split on single spaces into up
                                        // to four parts, filled in order as fname, mname, lname
                                        // and topan_name, so "A B C" gives A, B, C and an empty
                                        // topan_name. Two adjacent spaces produce an empty part
                                        // that still counts. Five or more parts match no branch
                                        // and leave all four empty.
                                        if (Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 4)
                                        {

                                            fname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                            mname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                            lname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];
                                            topan_name = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[3];

                                        }
                                        else if (Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 3)
                                        {

                                            fname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                            mname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                            lname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];

                                        }
                                        else if (Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 2)
                                        {

                                            fname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                            mname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];

                                        }
                                        else if (Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 1)
                                        {

                                            fname = Convert.ToString(dtWaras.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                        }

                                        // A non-empty birth date is stored with waras_dob and the
                                        // month count. An empty or DBNull date uses the other
                                        // insert, which leaves waras_dob and waras_agemonths out
                                        // of the column list.
                                        if (Convert.ToString(dtWaras.Rows[i]["जन्मदिनांक"]) != "")
                                        {

                                            if (Convert.ToInt32(Session["form"]) == 1)
                                            {

                                                    // The column list and the value list are matched by
                                                    // position, so adding or moving a column needs the
                                                    // same change in both, and in the other three
                                                    // inserts of this section.
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, relg_name, usrno, waras_dob, waras_ageyears, waras_agemonths, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode,state_name ,dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1, waras_id,ccode", "'" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव(English)"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["धर्म"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वारस क्र."].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["जन्मदिनांक"].ToString()) + "', '" + EscapeQuote(dtWaras.Rows[i]["वय"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["महिने"].ToString().Trim()) + "' , '" + EscapeQuote(dtWaras.Rows[i]["मोबाईल"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आधार"].ToString().Trim()) + "', '" + EscapeQuote(fname) + "','" + EscapeQuote(mname) + "','" + EscapeQuote(lname) + "','" + EscapeQuote(topan_name) + "', '" + EscapeQuote(dtWaras.Rows[i]["पिनकोड"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["राज्य"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["जिल्हा"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["गाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["address1"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["address2"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["नाते वर्ग"].ToString().Trim()) + "',  '" + EscapeQuote(dtWaras.Rows[i]["नाते"].ToString().Trim()) + "'," + Convert.ToInt64(Session["app_id"]) + ",'" + EscapeQuote(Session["v_code"]) + "'", ref command);

                                            }
                                            else
                                            {

                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, relg_name, usrno, waras_dob, waras_ageyears, waras_agemonths, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode,state_name ,dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1, waras_id,ccode", "'" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव(English)"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["धर्म"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वारस क्र."].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["जन्मदिनांक"].ToString()) + "', '" + EscapeQuote(dtWaras.Rows[i]["वय"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["महिने"].ToString().Trim()) + "' , '" + EscapeQuote(dtWaras.Rows[i]["मोबाईल"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आधार"].ToString().Trim()) + "', '" + EscapeQuote(fname) + "','" + EscapeQuote(mname) + "','" + EscapeQuote(lname) + "','" + EscapeQuote(topan_name) + "', '" + EscapeQuote(dtWaras.Rows[i]["पिनकोड"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["राज्य"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["जिल्हा"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["गाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["address1"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["address2"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["नाते वर्ग"].ToString().Trim()) + "',  '" + EscapeQuote(dtWaras.Rows[i]["नाते"].ToString().Trim()) + "'," + Convert.ToInt64(Session["applicationid"]) + ",'" + EscapeQuote(Session["v_code"]) + "'", ref command);

                                            }
                                        }
                                        else if (Convert.ToString(dtWaras.Rows[i]["जन्मदिनांक"]) == "")
                                        {
                                            if (Convert.ToInt32(Session["form"]) == 1)
                                            {

                                                    // Without a birth date, the month count is also left
                                                    // out, and age in years comes straight from the "वय"
                                                    // column.
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, relg_name, usrno, waras_ageyears, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name, dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1, waras_id,ccode", "'" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव(English)"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["धर्म"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वारस क्र."].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वय"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["मोबाईल"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आधार"].ToString().Trim()) + "', '" + EscapeQuote(fname) + "','" + EscapeQuote(mname) + "','" + EscapeQuote(lname) + "','" + EscapeQuote(topan_name) + "','" + EscapeQuote(dtWaras.Rows[i]["पिनकोड"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["राज्य"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["जिल्हा"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["गाव"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["address1"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["address2"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["नाते वर्ग"].ToString().Trim()) + "',  '" + EscapeQuote(dtWaras.Rows[i]["नाते"].ToString().Trim()) + "'," + Convert.ToInt64(Session["app_id"]) + ",'" + EscapeQuote(Session["v_code"]) + "'", ref command);

                                            }
                                            else
                                            {
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, relg_name, usrno, waras_ageyears, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name, dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1, waras_id,ccode", "'" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आडनाव(English)"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["टोपण नाव(English)"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["धर्म"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वारस क्र."].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["वय"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["मोबाईल"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["आधार"].ToString().Trim()) + "', '" + EscapeQuote(fname) + "','" + EscapeQuote(mname) + "','" + EscapeQuote(lname) + "','" + EscapeQuote(topan_name) + "','" + EscapeQuote(dtWaras.Rows[i]["पिनकोड"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["राज्य"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["जिल्हा"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["गाव"].ToString().Trim()) + "', '" + EscapeQuote(dtWaras.Rows[i]["address1"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["address2"].ToString().Trim()) + "','" + EscapeQuote(dtWaras.Rows[i]["नाते वर्ग"].ToString().Trim()) + "',  '" + EscapeQuote(dtWaras.Rows[i]["नाते"].ToString().Trim()) + "'," + Convert.ToInt64(Session["applicationid"]) + ",'" + EscapeQuote(Session["v_code"]) + "'", ref command);

                                            }
                                        }
                                    }

                                    #endregion

                                    // Commit is reached only after every delete and insert
                                    // succeeded; any exception before it goes to the catch below
                                    // and undoes them.
                                    transaction.Commit();

                                    // Runs the client function btnNextClick1 after the postback,
                                    // only on a successful save.
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);
                                }
                            }
                            catch (Exception exs)
                            {
                                // Rolling back also restores the draft rows deleted at the start,
                                // so a failed save leaves the previous draft in place.
                                transaction.Rollback();
                                // Quote characters in the exception text are replaced by spaces
                                // because the message is embedded in a single-quoted JavaScript
                                // string below.
                                string smsg1 = "माहिती साठवली नाही,Error:" + Convert.ToString(exs.Message.Replace('"', ' ').Replace('\'', ' '));
                                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + smsg1 + "');setTab1('tab2','tab3');", true);
                                // Records tab2 in the hidden TabName field after a failed save.
                                TabName.Value = "tab2";
                            }
                        }
                    }
                }
        }
        catch (Exception ex0)
        {
            // Catches failures outside the inner try, such as opening the connection, beginning
            // the transaction or a rollback that itself throws, and shows them through the
            // updpSave panel.
            string smsgx = "System Error :" + Convert.ToString(ex0.Message.Replace('"', ' ').Replace('\'', ' '));
            ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + smsgx + "');", true);
        }

        // Cleared after both a successful save and a handled failure.
        Session["fileNo"] = null;

    }

    }
}
