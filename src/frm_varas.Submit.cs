/*
 * Saves an inheritance application when the user submits the heirs form, after checking the OTP
 * that the user typed against the one kept in session. All writes go through one Npgsql
 * transaction and one shared command object. It first deletes any earlier copy of the application,
 * from either the final or the draft tables, and then writes the applicant row, the status row,
 * one row per selected deceased-holder record and one row per heir. Most inputs come from session
 * tables and values that earlier steps of the page fill in. After the commit it sends an SMS,
 * shows a popup, locks the buttons and clears the form.
 */
using Npgsql;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Configuration;
using System.Web.Services;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Web.UI.WebControls;
using System.Data.Common;

namespace CalroMex
{
    public partial class frm_varas : System.Web.UI.Page
    {

 

        /// <summary>
        /// The save path runs only when the typed OTP matches the session OTP. Every other case
        /// shows a prompt and returns early. Whether the save succeeds or fails, the NextStep
        /// script at the end is registered afterwards.
        /// </summary>
        public void btnSaveWaras_Click(object sender, EventArgs e)
        {

            // The session OTP must be non-empty and must equal the textbox text exactly, so a
            // blank session value always fails even when the textbox is blank too.
            if (!string.IsNullOrEmpty(Convert.ToString(Session["otp"])) && txtOTP.Text == Convert.ToString(Session["otp"]))
            {
                try
                {
                    // ConnectionStrings returns null for an unknown name, so a missing entry
                    // throws here and is reported by the outer catch as a system error.
                    string connString = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();

                    using (DbConnection conn = new NpgsqlConnection(connString))
                    {
                        conn.Open();
                        // Everything written below is committed together at the end, or rolled
                        // back together by the inner catch.
                        using (DbTransaction transaction = conn.BeginTransaction())
                        {
                            // This single command is bound to the transaction and passed by ref to
                            // every objcon delete and insert call below.
                            DbCommand cmd = conn.CreateCommand();
                            using (cmd)
                            {
                                // Binding the transaction here is what lets the inner catch's
                                // Rollback cover the statements run through cmd.
                                cmd.Transaction = transaction;
                                cmd.CommandType = CommandType.Text;
                                try
                                {
                                    // The hidden field value "False" blocks the save. The code
                                    // shows an error popup and disables the button, and no delete
                                    // or insert runs.
                                    if (hfbtnsave.Value == "False")
                                    {
                                        string msg1 = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                        ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + msg1 + "');", true);
                                        btnSaveWaras.Enabled = false;
                                    }
                                    else
                                    {
                                        // When the session "form" value is 1, the id comes from
                                        // "app_id"; otherwise it comes from "applicationid". The
                                        // chosen id is used as both waras_id and application_id in
                                        // every row written below.
                                        if (Convert.ToInt32(Session["form"]) == 1)
                                        {
                                            applicationid = Convert.ToInt64(Session["app_id"]);
                                        }
                                        else
                                        {
                                            applicationid = Convert.ToInt64(Session["applicationid"]);
                                        }

                                        // Dashboard types "S" and "RS" clear the final tables, so
                                        // a resubmission replaces the earlier rows. Any other type
                                        // clears the draft tables instead. The inserts that follow
                                        // always target the final tables.
                                        if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                        {
                                            // Deletes run in this order: waras details, waras,
                                            // application, status. Each one is keyed on the same
                                            // id.
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_details", "waras_id= " + applicationid + "", ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras", "waras_id= " + applicationid + "", ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id= " + applicationid + "", ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status", "application_id= " + applicationid + "", ref cmd);
                                        }
                                        else
                                        {
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_details_draft", "waras_id= " + applicationid + "", ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_draft", "waras_id= " + applicationid + "", ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid + "", ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid + "", ref cmd);
                                        }
                                        // Writes the applicant header row with status code 1 and
                                        // message 'Received'. The date is formatted as
                                        // month/day/year, and location and mutation values are
                                        // copied from session.
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application",
                     "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                   " '" + Session["username"] + "', " + applicationid + " , '" + SqlText(txtApplicantFName.Text.ToString().Trim()) + "', '"
                    + SqlText(txtApplicantMName.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLName.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanName.Text.ToString().Trim()) + "', '"
                    + SqlText(txtApplicantFNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantMNameEn.Text.ToString().Trim()) + "', '" + SqlText(txtApplicantLNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantTopanNameEn.Text.ToString().Trim()) + "','" + SqlText(txtApplicantMob.Text.ToString().Trim()) + "', '"
                    + SqlText(txtApplicantEmail.Text.ToString().Trim()) + "','" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);
                                        // The status row repeats the location and mutation fields
                                        // from the header, with the same status 1 'Received' and
                                        // today's date.
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_status",
                    "username, application_id, s_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                  " '" + Session["username"] + "', " + applicationid + " , '" + DateTime.Now.ToString("MM/dd/yyyy") + "', " + Session["muttype"] + ", '" + Session["mutname"] + "','" + Session["d_code"] + "','" + Session["d_name"] + "','" + Session["t_code"] + "','" + Session["t_name"] + "','" + Session["v_code"] + "','" + Session["v_name"] + "',1,'Received'", ref cmd);


                                        // Convert.ToString turns a null into an empty string
                                        // rather than null, so this test does not screen out a
                                        // missing session value.
                                        if (Convert.ToString(Session["dtSelectedNameKhataNoAll"]) != null || Convert.ToString(Session["dsnamesAll"]) != null)
                                        {
                                            // dtNames and dtdelete start as empty tables, so the
                                            // row-count checks in the loop skip a source whose
                                            // session value is absent.
                                            DataTable dtNames = new DataTable();
                                            DataTable dtdelete = new DataTable();
                                            DataTable dtSelected = (DataTable)Session["dtSelectedNameKhataNoAll"];
                                            if (Session["dsnamesAll"] != null)
                                            {
                                                dtNames = ((DataSet)Session["dsnamesAll"]).Tables[0];
                                            }

                                            if (Session["dt_original_old_del"] != null)
                                            {
                                                dtdelete = (DataTable)Session["dt_original_old_del"];
                                            }
                                            // When both session tables exist, "dt_mutseller"
                                            // overwrites "dt_original_old_del" as the second
                                            // source of rows.
                                            if (Session["dt_mutseller"] != null)
                                            {
                                                dtdelete = (DataTable)Session["dt_mutseller"];
                                            }
                                            // Clone copies only the schema of the selected table,
                                            // so dtfnames starts empty but has the same columns
                                            // that the rows below fill.
                                            DataTable dtfnames = dtSelected.Clone();

                                            // For each selected row, matching rows are gathered
                                            // from the name table and then from the second source.
                                            // The result is deduplicated after every pass.
                                            for (int i = 0; i < dtSelected.Rows.Count; i++)
                                            {
                                                if (dtNames != null && dtNames.Rows.Count > 0)
                                                {
                                                    // A name-table row matches when its khata_no and all
                                                    // four name parts equal the selected row's values.
                                                    // Its English-keyed columns are copied into the
                                                    // selected table's layout.
                                                    foreach (DataRow dr in dtNames.Select("khata_no='" + dtSelected.Rows[i]["खाता क्रमांक"] + "' and fname='" + dtSelected.Rows[i]["fname"] + "' and mname='" + dtSelected.Rows[i]["mname"] + "' and lname='" + dtSelected.Rows[i]["lname"] + "' and topan_name='" + dtSelected.Rows[i]["topan_name"] + "'  "))
                                                    {
                                                        DataRow drName = dtfnames.NewRow();


                                                        drName["खाता क्रमांक"] = Convert.ToString(dr["khata_no"]);
                                                        drName["fname"] = Convert.ToString(dr["fname"]);
                                                        drName["mname"] = Convert.ToString(dr["mname"]);
                                                        drName["lname"] = Convert.ToString(dr["lname"]);
                                                        drName["topan_name"] = Convert.ToString(dr["topan_name"]);
                                                        drName["नाव"] = Convert.ToString(dr["name"]);
                                                        drName["pin"] = Convert.ToString(dr["pin"]);
                                                        drName["pin1"] = Convert.ToString(dr["pin1"]);
                                                        drName["pin2"] = Convert.ToString(dr["pin2"]);
                                                        drName["pin3"] = Convert.ToString(dr["pin3"]);
                                                        drName["pin4"] = Convert.ToString(dr["pin4"]);
                                                        drName["pin5"] = Convert.ToString(dr["pin5"]);
                                                        drName["pin6"] = Convert.ToString(dr["pin6"]);
                                                        drName["pin7"] = Convert.ToString(dr["pin7"]);
                                                        drName["pin8"] = Convert.ToString(dr["pin8"]);

                                                        dtfnames.Rows.Add(drName);
                                                    }
                                                }

                                                if (dtdelete != null && dtdelete.Rows.Count > 0)
                                                {
                                                    // Rows from the second source are matched on the
                                                    // khata column only. The column name contains a
                                                    // space, so it is bracketed in the filter.
                                                    foreach (DataRow dr in dtdelete.Select("[खाता क्रमांक]='" + dtSelected.Rows[i]["खाता क्रमांक"] + "'"))
                                                    {
                                                        DataRow drName = dtfnames.NewRow();



                                                        drName["खाता क्रमांक"] = Convert.ToString(dr["खाता क्रमांक"]);
                                                        drName["fname"] = Convert.ToString(dr["fname"]);
                                                        drName["mname"] = Convert.ToString(dr["mname"]);
                                                        drName["lname"] = Convert.ToString(dr["lname"]);
                                                        drName["topan_name"] = Convert.ToString(dr["topan_name"]);
                                                        drName["नाव"] = Convert.ToString(dr["नाव"]);
                                                        drName["pin"] = Convert.ToString(dr["pin"]);
                                                        drName["pin1"] = Convert.ToString(dr["pin1"]);
                                                        drName["pin2"] = Convert.ToString(dr["pin2"]);
                                                        drName["pin3"] = Convert.ToString(dr["pin3"]);
                                                        drName["pin4"] = Convert.ToString(dr["pin4"]);
                                                        drName["pin5"] = Convert.ToString(dr["pin5"]);
                                                        drName["pin6"] = Convert.ToString(dr["pin6"]);
                                                        drName["pin7"] = Convert.ToString(dr["pin7"]);
                                                        drName["pin8"] = Convert.ToString(dr["pin8"]);

                                                        dtfnames.Rows.Add(drName);
                                                    }
                                                }
                                                // ToTable(true, ...) keeps only distinct rows across
                                                // these fifteen columns. For example, two gathered
                                                // rows with the same khata, names and pins collapse
                                                // to one. The distinct table is stored in session
                                                // and becomes dtfnames, so the next pass adds to an
                                                // already deduplicated table.
                                                Session["dt_selected_details"] = dtfnames.DefaultView.ToTable(true, new string[] { "खाता क्रमांक", "नाव", "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8" });
                                                dtfnames = (DataTable)Session["dt_selected_details"];
                                            }



                                            if (dtfnames != null && dtfnames.Rows.Count > 0)
                                            {

                                                // For "RS" dashboards, the late fee is read from the
                                                // first row of "dt_mutseller", which must then be
                                                // present and non-empty. Other types keep whatever
                                                // value hdnLateF already holds.
                                                if (Convert.ToString(Session["dashboardtype"]) == "RS")
                                                {
                                                        dtSelected = (DataTable)Session["dt_mutseller"];
                                                        feeValue = dtSelected.Rows[0]["latefee"].ToString();
                                                        hdnLateF.Value = feeValue;
                                                }
                                                // An empty resolution-number field is stored as "0"
                                                // so the column never receives an empty value.
                                                if (txtTharavKra.Text == string.Empty)
                                                {
                                                    txtTharavKra.Text = "0";
                                                }
                                                // One pde_waras row is written per distinct record.
                                                // All of these rows share the same id, death date,
                                                // resolution number, late fee and village code.
                                                for (int i = 0; i < dtfnames.Rows.Count; i++)
                                                {
                                                    // The death date is parsed strictly as
                                                    // day/month/year and rewritten month-first. For
                                                    // example, day 5 of month 3 is written with 03
                                                    // before 05. Text in any other shape throws, and the
                                                    // whole save rolls back.
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras",
                                                 "waras_id,mut_type, mayat_fname, mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, khata_no, mayat_date, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8, waras_tharav_kra,latefee, application_id, ccode",
                                                    " " + applicationid + " ," + Session["muttype"].ToString() + ",'" + SqlText(dtfnames.Rows[i]["fname"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["mname"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["lname"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["topan_name"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["नाव"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["खाता क्रमांक"].ToString().Trim()) + "','"
                                                    + DateTime.ParseExact(txtDeathDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") + "','" + SqlText(dtfnames.Rows[i]["pin"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["pin1"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["pin2"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["pin3"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["pin4"].ToString().Trim()) + "','"
                                                    + SqlText(dtfnames.Rows[i]["pin5"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["pin6"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["pin7"].ToString().Trim()) + "','" + SqlText(dtfnames.Rows[i]["pin8"].ToString().Trim()) + "','" + SqlText(Convert.ToString(txtTharavKra.Text).Trim()) + "','" + SqlText(hdnLateF.Value) + "'," + applicationid + ",'" + Session["v_code"] + "' ", ref cmd);
                                                }
                                            }

                                            // Session "dt" holds the heir grid, one row per heir,
                                            // and each row becomes one pde_waras_details row.
                                            DataTable dt = (DataTable)Session["dt"];
                                            for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            // These are class-level fields, so they are reset for
                                            // every heir. Without the reset, a shorter name would
                                            // keep parts left over from the previous row.
                                            fname = ""; mname = ""; lname = ""; topan_name = "";
                                           
                                          // The name in the "अपाक नाव" column is split on single
                                          // spaces, and the parts are filled in order. For
                                          // example, "A B C" gives fname A, mname B and lname C,
                                          // with topan_name left empty. More than four parts
                                          // leaves all four empty, and double spaces count as
                                          // extra empty parts.
                                          if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').
                                                    Length == 4)
                                            {
                                                fname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                                mname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                                lname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];
                                                topan_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[3];
                                            }
                                            else if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').
                                                    Length == 3)
                                            {
                                                fname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                                mname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                                lname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];
                                            }
                                            else if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').
                                              Length == 2)
                                            {
                                                fname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                                mname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                            }
                                            else if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').
                                             Length == 1)
                                            {
                                                // An empty name splits to a single empty part, so
                                                // fname stays empty.
                                                fname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                            }
                                            // Heirs with a birth date are written with waras_dob
                                            // and waras_agemonths. The branch below, for a blank
                                            // date, leaves out both columns.
                                            if (Convert.ToString(dt.Rows[i]["जन्मदिनांक"]) != "")
                                                {
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_details",
                                                    "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, relg_name, usrno, waras_dob, waras_ageyears, waras_agemonths, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode,state_name ,dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1, waras_id,ccode",
                                                    "'" + SqlText((dt.Rows[i]["प्रथम नाव"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["वडील/पतीचे नाव"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["आडनाव"]).ToString().Trim()) + "', '" + SqlText((dt.Rows[i]["टोपण नाव"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["प्रथम नाव(English)"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["वडील/पतीचे नाव(English)"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["आडनाव(English)"]).ToString().Trim()) + "', '" + SqlText((dt.Rows[i]["टोपण नाव(English)"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["धर्म"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["वारस क्र."]).ToString().Trim()) + "', '" + SqlText(Convert.ToString(dt.Rows[i]["जन्मदिनांक"])) + "', '" + SqlText((dt.Rows[i]["वय"]).ToString().Trim())
                                                    + "', '" + SqlText((dt.Rows[i]["महिने"]).ToString().Trim()) + "' , '" + SqlText((dt.Rows[i]["मोबाईल"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["आधार"]).ToString().Trim())
                                                    + "', '" + SqlText(fname) + "','" + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "', '" + SqlText((dt.Rows[i]["पिनकोड"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["राज्य"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["जिल्हा"]).ToString().Trim()) + "', '" + SqlText((dt.Rows[i]["पोस्ट ऑफिस"]).ToString().Trim())
                                                    + "', '" + SqlText((dt.Rows[i]["गाव"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["address1"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["address2"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["नाते वर्ग"]).ToString().Trim()) + "',  '" + SqlText((dt.Rows[i]["नाते"]).ToString().Trim()) + "'," + applicationid + ",'" + Session["v_code"] + "'", ref cmd);
                                                }
                                                else if (Convert.ToString(dt.Rows[i]["जन्मदिनांक"]) == "")
                                                {
                                                    // This insert has the same columns as the one above
                                                    // except the birth date and age-in-months columns,
                                                    // which are left to the table's defaults.
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_details",
                                                     "waras_fname, waras_mname, waras_lname, waras_topanname, waras_fname_en, waras_mname_en, waras_lname_en, waras_topanname_en, relg_name, usrno, waras_ageyears, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name, dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1, waras_id,ccode",
                                                    "'" + SqlText((dt.Rows[i]["प्रथम नाव"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["वडील/पतीचे नाव"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["आडनाव"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["टोपण नाव"]).ToString().Trim()) + "', '" + SqlText((dt.Rows[i]["प्रथम नाव(English)"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["वडील/पतीचे नाव(English)"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["आडनाव(English)"]).ToString().Trim()) + "', '" + SqlText((dt.Rows[i]["टोपण नाव(English)"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["धर्म"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["वारस क्र."]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["वय"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["मोबाईल"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["आधार"]).ToString().Trim()) + "', '" + SqlText(fname) + "','"
                                                    + SqlText(mname) + "','" + SqlText(lname) + "','" + SqlText(topan_name) + "','" + SqlText((dt.Rows[i]["पिनकोड"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["राज्य"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["जिल्हा"]).ToString().Trim()) + "', '" + SqlText((dt.Rows[i]["पोस्ट ऑफिस"]).ToString().Trim()) + "', '" + SqlText((dt.Rows[i]["गाव"]).ToString().Trim())
                                                    + "', '" + SqlText((dt.Rows[i]["address1"]).ToString().Trim()) + "','" + SqlText((dt.Rows[i]["address2"]).ToString().Trim())
                                                    + "','" + SqlText((dt.Rows[i]["नाते वर्ग"]).ToString().Trim()) + "',  '" + SqlText((dt.Rows[i]["नाते"]).ToString().Trim()) + "'," + applicationid + ",'" + Session["v_code"] + "'", ref cmd);

                                                }

                                            }
                                        }
                                        // Marks the preview as no longer current once the rows are
                                        // written.
                                        Session["Preview"] = "false";
                                        string msg_TempId = "YOUR_SMS_TEMPLATE_ID";
                                        // The SMS text embeds the application id, and it is sent
                                        // with the template id from the line above.
                                        string msg = "आपला अर्ज क्र. " + applicationid + " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - SAMPLEDEPT";

                                        // Both settings apply to the whole app domain, not just
                                        // this request. The callback accepts a server certificate
                                        // only when .NET found no policy errors, and requests stop
                                        // waiting for a 100-Continue reply before sending a body.
                                        ServicePointManager.ServerCertificateValidationCallback = CertificateValidationCallBack;
                                        ServicePointManager.Expect100Continue = false;

                                        // The SMS is sent before the commit, so if this call
                                        // throws, the inner catch rolls the save back even though
                                        // earlier statements succeeded.
                                        smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, msg, "M", msg_TempId);

                                        string remsg = "अर्ज साठवला आहे/Application Saved Successfully for " + Convert.ToString(Session["mutname"]) + ".अर्ज क्रमांक/Application Id is " + applicationid;

                                        // The success popup is registered before the commit runs.
                                        // The page renders it only if the request finishes
                                        // normally.
                                        ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowEntrySuccessMesage('" + remsg + "');", true);

                                        // The commit is the last database step. Nothing written
                                        // above persists unless execution reaches this line.
                                        transaction.Commit();
                                        // Clearing the OTP after the commit means a second submit
                                        // fails the OTP check until a new OTP is issued.
                                        Session["otp"] = null;

                                        // Disabling preview, save and cancel stops the same form
                                        // from being submitted again from this page.
                                        btnpreview.Enabled = false;
                                        btnSaveWaras.Enabled = false;
                                        btnCancelWaras.Enabled = false;
                                        ClearForm();
                                        // This reads the mobile textbox after ClearForm has run,
                                        // so it stores whatever value the textbox holds at that
                                        // point.
                                        Session["mobno"] = txtApplicantMob.Text.ToString().Trim();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Rollback undoes every statement run through cmd in this
                                    // transaction, including the deletes of earlier rows.
                                    transaction.Rollback();
                                    // Double and single quotes in the exception text are replaced
                                    // with spaces so the text cannot end the single-quoted
                                    // JavaScript argument. For example, "can't" becomes "can t".
                                    string rerrmsg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                                    ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + rerrmsg + "');", true);
                                    // The save button is re-enabled after a failure so the user
                                    // can try again without reloading.
                                    btnSaveWaras.Enabled = true;
                                }
                            }
                        }
                        // The using block would also close the connection when it disposes; this
                        // explicit Close runs only on the normal path.
                        conn.Close();
                    }
                }
                catch (Exception ex)
                {
                    // This catches failures outside the transaction, such as a missing connection
                    // string or an Open that fails. Nothing has been written at that point.
                    string rerrmsg = "System Error :" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));
                    ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + rerrmsg + "');", true);
                }
            }
            else
            {
                // The OTP failure shows a prompt and makes the save button visible again. It
                // returns before the NextStep script is registered.
                string msg = "OTP चेक करा/Please Confirm OTP ";

                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('" + msg + "');", true);
                btnSaveWaras.Visible = true;
                btnSaveWaras.Style.Add("display", "block");
                return;

            }

            // This runs after every OTP-valid path: success, a blocked save and a rolled-back
            // error.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "NextStep", "btnNextClick1();", true);
        }

        /// <summary>
        /// Returns true only when SslPolicyErrors is None, so it accepts exactly the certificates
        /// that the default .NET checks accept.
        /// </summary>
        private bool CertificateValidationCallBack(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
