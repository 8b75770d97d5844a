/*
 * Handles the save click of the frm_VarasKul page. Once the typed OTP matches the one held in
 * session, it writes one application to PostgreSQL through Npgsql inside a single transaction,
 * sends an SMS and shows a popup. Input comes from page text boxes and from session state filled
 * by earlier steps: the application id, location and mutation values, the selected khata/owner
 * pairs, the owner lists they are matched against, and the heir table. Inside the transaction the
 * code first deletes rows stored under the same id, then inserts the application and status rows,
 * one row per distinct owner and one details row per heir. Each statement is built as SQL text
 * through objcon helpers, with QuoteSafe applied to quoted values. The id and the name parts live
 * in members of the page shared across these steps, and an exception at any step rolls back every
 * earlier one.
 */
using System.Data;
using System.Data.Common;
using System.Web.UI;
using System;

namespace CalroMex
{
    public partial class frm_VarasKul : System.Web.UI.Page
    {
				/// <summary>
				/// Runs the whole save in one request: the OTP gate, then one transaction that
				/// deletes, inserts, sends the SMS and commits. Any exception inside the
				/// transaction rolls everything back and shows the message in a popup. An OTP
				/// mismatch returns early, while every other path ends by registering the NextStep
				/// script.
				/// </summary>
				public void btnSaveWarasKul_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a missing session value into an empty string, so
            // IsNullOrEmpty rejects a request for which no OTP was stored, even when txtOTP is
            // also empty. The comparison with the typed text is exact and case-sensitive.
            if (!string.IsNullOrEmpty(Convert.ToString(Session["otp"])) && txtOTP.Text == Convert.ToString(Session["otp"]))
            {
                // This outer try catches failures that happen before or around the transaction.
                // These include a missing connection string name, where the collection indexer
                // returns null and .ConnectionString throws, a failed Open or BeginTransaction,
                // and anything thrown by Rollback in the inner catch.
                try
                {
                    String strconn = System.Configuration.ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();

                    // Declared outside the using statements because cmd is passed by ref to the
                    // helpers below, and C# does not allow a variable declared inside a using
                    // statement to be passed by ref.
                    DbTransaction tran;
                    DbCommand cmd;

                    // The using blocks dispose the command, the transaction and the connection in
                    // reverse order, even when an exception leaves early.
                    using (var conn = new Npgsql.NpgsqlConnection(strconn))
                    {

                        conn.Open();
                        // Disposing a transaction that was never committed rolls it back. So the
                        // hfbtnsave refusal path and any exception path leave nothing behind in
                        // the database.
                        using (tran = conn.BeginTransaction())
                        {

                            using (cmd = conn.CreateCommand())
                            {
                                // Binding the command to tran before any helper runs is what puts
                                // the deletes and inserts below in one unit of work. Each helper
                                // call receives this same bound command by ref.
                                cmd.Transaction = tran;
                                cmd.CommandType = CommandType.Text;
                                try
                                {
                                    // Only the exact string "False" refuses the save; an empty or
                                    // any other value proceeds. On refusal nothing is written, and
                                    // the uncommitted transaction is simply disposed.
                                    if (hfbtnsave.Value == "False")
                                    {
                                        string strSaveMsgErr;
                                        strSaveMsgErr = "सदर अर्ज साठवा झाला नाही. आपण अर्जामध्ये दुरुस्ती करू शकता. ";
                                        ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + strSaveMsgErr + "');", true);
                                        btnSaveWarasKul.Enabled = false;
                                    }
                                    else
                                    {
                                        // When Session["form"] is 1, the id is read from app_id;
                                        // any other value reads it from applicationid. A missing
                                        // session value converts to 0, and a non-numeric one
                                        // throws a FormatException that rolls the save back.
                                        if (Convert.ToInt32(Session["form"]) == 1)
                                        {
                                            applicationid = Convert.ToInt64(Session["app_id"]);

                                        }
                                        else
                                        {
                                            applicationid = Convert.ToInt64(Session["applicationid"]);
                                        }

                                        // Dashboard types S and RS clear the final tables for this
                                        // id; every other value clears the draft tables. The
                                        // inserts that follow always target the final tables, so
                                        // the draft branch removes the draft copy and then writes
                                        // the final rows.
                                        if (Convert.ToString(Session["dashboardtype"]) == "S" || Convert.ToString(Session["dashboardtype"]) == "RS")
                                        {
                                            //delete existing record
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul_details", "waras_kul_id= " + applicationid, ref cmd);
                                            // Each filter is plain text of the form column= value.
                                            // For example, applicationid 1234 gives waras_kul_id=
                                            // 1234, written unquoted because the id is a long.
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul", "waras_kul_id= " + applicationid, ref cmd);

                                            //delete mutation table
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status", "application_id= " + applicationid, ref cmd);

                                        }
                                        else
                                        {
                                            //delete existing record
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft", "waras_kul_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul_draft", "waras_kul_id= " + applicationid, ref cmd);

                                            //delete mutation table
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_draft", "application_id= " + applicationid, ref cmd);
                                            objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_application_status_draft", "application_id= " + applicationid, ref cmd);
                                        }
                                        #region pde_application

                                        // Writes the application row with status_code 1 and
                                        // status_msg Received, dated today as MM/dd/yyyy. Text
                                        // values are quoted after QuoteSafe, while applicationid
                                        // and Session["muttype"] are written bare, so muttype must
                                        // read as a value of the mut_type column's type. The slash
                                        // in the format is replaced by the current culture's date
                                        // separator.
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application", "username, application_id, applicant_fname, applicant_mname, applicant_lname, applicant_topanname, applicant_fname_en, applicant_mname_en, applicant_lname_en, applicant_topanname_en, applicant_mob, applicant_email, application_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                                              " '" + QuoteSafe(Session["username"]) +
                                              "', " + applicationid +
                                              " , '" + QuoteSafe(txtApplicantFName.Text.ToString().Trim()) +
                                              "', '" + QuoteSafe(txtApplicantMName.Text.ToString().Trim()) +
                                              "', '" + QuoteSafe(txtApplicantLName.Text.ToString().Trim()) +
                                              "','" + QuoteSafe(txtApplicantTopanName.Text.ToString().Trim()) +
                                              "', '" + QuoteSafe(txtApplicantFNameEn.Text.ToString().Trim()) +
                                              "', '" + QuoteSafe(txtApplicantMNameEn.Text.ToString().Trim()) +
                                              "', '" + QuoteSafe(txtApplicantLNameEn.Text.ToString().Trim()) +
                                              "','" + QuoteSafe(txtApplicantTopanNameEn.Text.ToString().Trim()) +
                                              "','" + QuoteSafe(txtApplicantMob.Text.ToString().Trim()) +
                                              "', '" + QuoteSafe(txtApplicantEmail.Text.ToString().Trim()) +
                                              "','" + DateTime.Now.ToString("MM/dd/yyyy") +
                                              "', " + Session["muttype"] + ", '" + QuoteSafe(Session["mutname"]) +
                                              "','" + QuoteSafe(Session["d_code"]) +
                                              "','" + QuoteSafe(Session["d_name"]) +
                                              "','" + QuoteSafe(Session["t_code"]) +
                                              "','" + QuoteSafe(Session["t_name"]) +
                                              "','" + QuoteSafe(Session["v_code"]) +
                                              "','" + QuoteSafe(Session["v_name"]) +
                                              "',1,'Received'", ref cmd);

                                        // Writes the status row with the same mutation and
                                        // location values, s_date set to today and the same status
                                        // 1 Received. This keeps it in step with the application
                                        // row for this id.
                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_application_status", "username, application_id, s_date, mut_type,mut_name, district_code,district_name, taluka_code,taluka_name, ccode,village_name, status_code,status_msg",
                                                " '" + QuoteSafe(Session["username"]) +
                                                "', " + applicationid +
                                                " , '" + System.DateTime.Now.ToString("MM/dd/yyyy") +
                                                "', " + Session["muttype"] + ", '" + QuoteSafe(Session["mutname"]) +
                                                "','" + QuoteSafe(Session["d_code"]) +
                                                "','" + QuoteSafe(Session["d_name"]) +
                                                "','" + QuoteSafe(Session["t_code"]) +
                                                "','" + QuoteSafe(Session["t_name"]) +
                                                "','" + QuoteSafe(Session["v_code"]) +
                                                "','" + QuoteSafe(Session["v_name"]) +
                                                "',1,'Received'", ref cmd);


                                        #endregion

                                        // Convert.ToString yields an empty string rather than null
                                        // for a missing session value, so this block runs even
                                        // when neither table is in session. In that case DT1 is
                                        // null, DT1.Clone throws, and the catch rolls the save
                                        // back.
                                        if (Convert.ToString(Session["dtSelectedNameKhataNoAll"]) != null || Convert.ToString(Session["dsname"]) != null)
                                        {

                                            DataTable DT1 = new DataTable();
                                            DataTable DT2 = new DataTable();
                                            // DT3 starts as an empty table. The loop below skips
                                            // it when neither of the two source tables is in
                                            // session.
                                            DataTable DT3 = new DataTable();
                                            DataTable dtSelectedDetails;
                                            string priority;

                                            // DT1 holds the selected khata/owner pairs. Each of
                                            // its rows drives a lookup in DT2 and in DT3 by
                                            // khata_no and tenant_name.
                                            DT1 = (DataTable)Session["dtSelectedNameKhataNoAll"];
                                            if (Session["dsname"] != null)
                                            {
                                                // Only the first table of the dsname data set is
                                                // used. Without dsname, DT2 stays an empty table,
                                                // and the row-count check below skips it.
                                                DT2 = ((DataSet)Session["dsname"]).Tables[0];
                                            }


                                            if (Session["dt_original_old_del"] != null)
                                            {

                                                DT3 = ((DataTable)Session["dt_original_old_del"]);

                                            }


                                            // When both dt_original_old_del and dt_mutseller are
                                            // in session, dt_mutseller wins because it is assigned
                                            // last; only one of the two ever feeds DT3.
                                            if (Session["dt_mutseller"] != null)
                                            {

                                                DT3 = (DataTable)Session["dt_mutseller"];
                                            }



                                            // Clone copies DT1's columns without its rows. DT1
                                            // must therefore already have fname, mname, lname,
                                            // topan_name, pin through pin8, khata_no, survey and
                                            // tenant_name columns, or the assignments below throw.
                                            dtSelectedDetails = DT1.Clone();
                                            for (int k = 0; k < DT1.Rows.Count; k++)
                                            {
                                                if ((DT2 != null) && (DT2.Rows.Count > 0))
                                                {
                                                    // QuoteSafe doubles single quotes so that a value
                                                    // such as a'b becomes a''b, which the
                                                    // DataTable.Select filter reads as one quote inside
                                                    // the literal. Both khata_no and tenant_name must
                                                    // match exactly, and one selected pair can return
                                                    // several owner rows.
                                                    foreach (DataRow sellerRow in DT2.Select("khata_no='" + QuoteSafe(DT1.Rows[k]["khata_no"]) + "' and tenant_name='" + QuoteSafe(DT1.Rows[k]["tenant_name"]) + "'  "))
                                                    {
                                                        DataRow NewDataRow = dtSelectedDetails.NewRow();
                                                        // mname, lname and topan_name are reset for each row
                                                        // so that a shorter name does not inherit parts from
                                                        // the previous owner. fname needs no reset because
                                                        // every branch below assigns it.
                                                        mname = "";
                                                        lname = "";
                                                        topan_name = "";
                                                        priority = Convert.ToString(sellerRow["tenant_name"]).Trim();
                                                        // Splits the trimmed owner name on single spaces: 4
                                                        // parts fill first, middle, last and topan name; 3
                                                        // parts fill first, middle and last; 2 fill first
                                                        // and middle; 1 fills first. For example, "A B C"
                                                        // gives fname A, mname B, lname C and an empty
                                                        // topan_name. Consecutive spaces produce empty parts
                                                        // that count, so "A  B" with two spaces gives fname
                                                        // A, an empty mname and lname B.
                                                        if (Convert.ToString(priority).Trim().Split(' ').Length == 4)
                                                        {

                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                            mname = Convert.ToString(priority).Trim().Split(' ')[1];
                                                            lname = Convert.ToString(priority).Trim().Split(' ')[2];
                                                            topan_name = Convert.ToString(priority).Trim().Split(' ')[3];
                                                        }
                                                        else if (Convert.ToString(priority).Trim().Split(' ').Length == 3)
                                                        {
                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                            mname = Convert.ToString(priority).Trim().Split(' ')[1];
                                                            lname = Convert.ToString(priority).Trim().Split(' ')[2];
                                                        }
                                                        else if (Convert.ToString(priority).Trim().Split(' ').Length == 2)
                                                        {
                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                            mname = Convert.ToString(priority).Trim().Split(' ')[1];
                                                        }
                                                        else if (Convert.ToString(priority).Trim().Split(' ').Length == 1)
                                                        {
                                                            // An empty tenant_name still splits into one empty
                                                            // part, so it lands here and fname becomes empty.
                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                        }
                                                        else
                                                        {
                                                            // Reached only with five or more parts; the whole
                                                            // untrimmed-by-part name is kept in fname, and the
                                                            // other three parts stay empty.
                                                            fname = Convert.ToString(priority);
                                                        }
                                                        NewDataRow["fname"] = fname.ToString();
                                                        NewDataRow["mname"] = mname.ToString();
                                                        NewDataRow["lname"] = lname.ToString();
                                                        NewDataRow["topan_name"] = topan_name.ToString();
                                                        // Source values are copied as strings, and a DBNull
                                                        // source becomes an empty string through
                                                        // Convert.ToString.
                                                        NewDataRow["pin"] = Convert.ToString(sellerRow["pin"]);
                                                        NewDataRow["pin1"] = Convert.ToString(sellerRow["pin1"]);
                                                        NewDataRow["pin2"] = Convert.ToString(sellerRow["pin2"]);
                                                        NewDataRow["pin3"] = Convert.ToString(sellerRow["pin3"]);
                                                        NewDataRow["pin4"] = Convert.ToString(sellerRow["pin4"]);
                                                        NewDataRow["pin5"] = Convert.ToString(sellerRow["pin5"]);
                                                        NewDataRow["pin6"] = Convert.ToString(sellerRow["pin6"]);
                                                        NewDataRow["pin7"] = Convert.ToString(sellerRow["pin7"]);
                                                        NewDataRow["pin8"] = Convert.ToString(sellerRow["pin8"]);
                                                        NewDataRow["khata_no"] = Convert.ToString(sellerRow["khata_no"]);
                                                        NewDataRow["survey"] = Convert.ToString(sellerRow["survey"]);
                                                        NewDataRow["tenant_name"] = Convert.ToString(sellerRow["tenant_name"]);
                                                        dtSelectedDetails.Rows.Add(NewDataRow);
                                                    }
                                                }
                                                // DT3 rows go through the same split and copy into
                                                // the same table as DT2 rows. An owner present in
                                                // both sources is therefore added twice until the
                                                // distinct step below removes the copy.
                                                if ((DT3 != null) && (DT3.Rows.Count > 0))
                                                {
                                                    foreach (DataRow sellerRow in DT3.Select("khata_no='" + QuoteSafe(DT1.Rows[k]["khata_no"]) + "' and tenant_name='" + QuoteSafe(DT1.Rows[k]["tenant_name"]) + "'  "))
                                                    {
                                                        DataRow NewDataRow = dtSelectedDetails.NewRow();
                                                        mname = "";
                                                        lname = "";
                                                        topan_name = "";
                                                        // Same name split as for DT2 rows: 4, 3, 2 or 1
                                                        // parts fill the name fields in order, and five or
                                                        // more parts keep the whole name in fname.
                                                        priority = Convert.ToString(sellerRow["tenant_name"]).Trim();
                                                        if (Convert.ToString(priority).Trim().Split(' ').Length == 4)
                                                        {

                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                            mname = Convert.ToString(priority).Trim().Split(' ')[1];
                                                            lname = Convert.ToString(priority).Trim().Split(' ')[2];
                                                            topan_name = Convert.ToString(priority).Trim().Split(' ')[3];
                                                        }
                                                        else if (Convert.ToString(priority).Trim().Split(' ').Length == 3)
                                                        {
                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                            mname = Convert.ToString(priority).Trim().Split(' ')[1];
                                                            lname = Convert.ToString(priority).Trim().Split(' ')[2];
                                                        }
                                                        else if (Convert.ToString(priority).Trim().Split(' ').Length == 2)
                                                        {
                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                            mname = Convert.ToString(priority).Trim().Split(' ')[1];
                                                        }
                                                        else if (Convert.ToString(priority).Trim().Split(' ').Length == 1)
                                                        {
                                                            fname = Convert.ToString(priority).Trim().Split(' ')[0];
                                                        }
                                                        else
                                                        {
                                                            fname = Convert.ToString(priority);
                                                        }
                                                        NewDataRow["fname"] = fname.ToString();
                                                        NewDataRow["mname"] = mname.ToString();
                                                        NewDataRow["lname"] = lname.ToString();
                                                        NewDataRow["topan_name"] = topan_name.ToString();
                                                        NewDataRow["pin"] = Convert.ToString(sellerRow["pin"]);
                                                        NewDataRow["pin1"] = Convert.ToString(sellerRow["pin1"]);
                                                        NewDataRow["pin2"] = Convert.ToString(sellerRow["pin2"]);
                                                        NewDataRow["pin3"] = Convert.ToString(sellerRow["pin3"]);
                                                        NewDataRow["pin4"] = Convert.ToString(sellerRow["pin4"]);
                                                        NewDataRow["pin5"] = Convert.ToString(sellerRow["pin5"]);
                                                        NewDataRow["pin6"] = Convert.ToString(sellerRow["pin6"]);
                                                        NewDataRow["pin7"] = Convert.ToString(sellerRow["pin7"]);
                                                        NewDataRow["pin8"] = Convert.ToString(sellerRow["pin8"]);
                                                        NewDataRow["khata_no"] = Convert.ToString(sellerRow["khata_no"]);
                                                        NewDataRow["survey"] = Convert.ToString(sellerRow["survey"]);
                                                        NewDataRow["tenant_name"] = Convert.ToString(sellerRow["tenant_name"]);
                                                        dtSelectedDetails.Rows.Add(NewDataRow);
                                                    }
                                                }


                                                // ToTable(true, ...) keeps only rows that are
                                                // distinct over these 16 columns, removing
                                                // duplicates between DT2 and DT3 and across DT1
                                                // rows. Because this runs inside the k loop, each
                                                // pass deduplicates everything gathered so far and
                                                // stores the result in
                                                // Session["dt_selected_details"].
                                                Session["dt_selected_details"] = dtSelectedDetails.DefaultView.ToTable(true, "fname", "mname", "lname", "topan_name", "pin",
                                                                                     "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no", "tenant_name","survey");

                                                // The next pass adds rows to this distinct table. It
                                                // has exactly the columns written above, so NewRow
                                                // and the assignments still work. If DT1 has no
                                                // rows, this never runs and dtSelectedDetails stays
                                                // the empty clone.
                                                dtSelectedDetails = (DataTable)Session["dt_selected_details"];

                                            }
                                            if (dtSelectedDetails != null)
                                            {
                                                // With no matching owner rows, no pde_waras_kul rows
                                                // are written, but the heir rows below are still
                                                // inserted.
                                                if (dtSelectedDetails.Rows.Count > 0)
                                                {
                                                    #region  pde_waras_kul

                                                    // For RS, the late fee comes from the latefee column
                                                    // of dt_mutseller's first row and overwrites
                                                    // hdnLateF, so every owner row gets that value.
                                                    // Other dashboard types keep the posted hidden-field
                                                    // value. A missing or empty dt_mutseller throws here
                                                    // and rolls the save back.
                                                    if (Convert.ToString(Session["dashboardtype"]) == "RS")
                                                    {
                                                        DataTable dtz = new DataTable();
                                                        dtz = (DataTable)Session["dt_mutseller"];
                                                        feeValue = dtz.Rows[0]["latefee"].ToString();
                                                        hdnLateF.Value = feeValue;
                                                    }


                                                    if (txtTharavKra.Text == string.Empty)
                                                    {
                                                        txtTharavKra.Text = "0";
                                                    }
                                                    // Writes one pde_waras_kul row per distinct owner
                                                    // row, each using applicationid as both waras_kul_id
                                                    // and application_id, so the deletes at the top
                                                    // remove them again on a resave.
                                                    for (int i = 0; i < dtSelectedDetails.Rows.Count; i++)
                                                    {

                                                        // mayat_fullname takes the whole tenant_name, while
                                                        // the four name columns take the split parts.
                                                        // txtDeathDate must be dd/MM/yyyy, so 25/12/2020 is
                                                        // written as 12/25/2020; an empty or differently
                                                        // shaped value makes ParseExact throw and rolls the
                                                        // save back. A missing Session["muttype"] makes
                                                        // ToString throw in the same way.
                                                        objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul",
                                                              "waras_kul_id,mut_type, mayat_fname, mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, khata_no, mayat_date, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8," +
                                                              "survey,latefee, application_id, ccode",
                                                            " " + applicationid +
                                                            " ," + Session["muttype"].ToString() +
                                                            ",'" + QuoteSafe(dtSelectedDetails.Rows[i]["fname"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["mname"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["lname"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["topan_name"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["tenant_name"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["khata_no"].ToString().Trim()) +
                                                            "','" + DateTime.ParseExact(txtDeathDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin1"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin2"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin3"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin4"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin5"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin6"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin7"].ToString().Trim()) +
                                                            "','" + QuoteSafe(dtSelectedDetails.Rows[i]["pin8"].ToString().Trim()) +
                                                             "','" + QuoteSafe(dtSelectedDetails.Rows[i]["survey"].ToString().Trim()) +
                                                             "','" + QuoteSafe(hdnLateF.Value) +
                                                            "'," + applicationid +
                                                            ",'" + QuoteSafe(Session["v_code"]) + "' ", ref cmd);
                                                    }
                                                }
                                            }
                                            // Session["dt"] holds the heir rows, with columns such
                                            // as "अपाक नाव" addressed by name. Each row produces
                                            // exactly one pde_waras_kul_details insert, and a
                                            // missing table makes dt.Rows throw and rolls the save
                                            // back.
                                            DataTable dt = (DataTable)Session["dt"];

                                            for (int i = 0; i < dt.Rows.Count; i++)
                                            {
                                                // All four parts are reset for each heir, so a name
                                                // with a part count not handled below leaves all
                                                // four empty.
                                                f_name = "";
                                                m_name = "";
                                                l_name = "";
                                                topanname = "";

                                                // Same split as for owners, applied to the "अपाक
                                                // नाव" column: 4, 3, 2 or 1 space-separated parts
                                                // fill f_name, m_name, l_name and topanname in
                                                // order. For example, "A B" gives f_name A and
                                                // m_name B. There is no fallback branch here, so
                                                // five or more parts leave all four empty.
                                                if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 4)
                                                {
                                                    f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                                    m_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                                    l_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];
                                                    topanname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[3];
                                                }
                                                else if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 3)
                                                {
                                                    f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                                    m_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                                    l_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];
                                                }
                                                else if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 2)
                                                {
                                                    f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                                    m_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                                }
                                                else if (Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ').Length == 1)
                                                {
                                                    f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];


                                                }
                                                // Convert.ToString turns DBNull into an empty
                                                // string, so a null value in the column feeding
                                                // waras_kul_dob takes the second insert. A non-empty
                                                // value is written untrimmed, together with
                                                // waras_kul_agemonths.
                                                if (Convert.ToString(dt.Rows[i]["जन्मदिनांक"]) != "")
                                                {
                                                    // The 30 column names and the 30 values must stay
                                                    // aligned one to one; adding or moving a column
                                                    // means editing both lists in the same position.
                                                    // waras_kul_id takes applicationid, which ties these
                                                    // rows to the deletes at the top.
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_details",
                                                          "waras_kul_fname, waras_kul_mname, waras_kul_lname, waras_kul_topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, relg_name, usrno, waras_kul_dob, waras_kul_ageyears, waras_kul_agemonths, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode,state_name ," +
                                                          "dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1,waras_kul_id,ccode",
                                                          "'" + QuoteSafe(dt.Rows[i]["प्रथम नाव"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["आडनाव"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["टोपण नाव"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["आडनाव(English)"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["टोपण नाव(English)"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["धर्म"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["वारस क्र."].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["जन्मदिनांक"].ToString()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["वय"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["महिने"].ToString().Trim()) +
                                                          "' , '" + QuoteSafe(dt.Rows[i]["मोबाईल"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["आधार"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(f_name) +
                                                          "','" + QuoteSafe(m_name) +
                                                          "','" + QuoteSafe(l_name) +
                                                          "','" + QuoteSafe(topanname) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["पिनकोड"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["राज्य"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["जिल्हा"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["गाव"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["address1"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["address2"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["नाते वर्ग"].ToString().Trim()) +
                                                          "',  '" + QuoteSafe(dt.Rows[i]["नाते"].ToString().Trim()) +
                                                          "'," + applicationid +
                                                          ",'" + QuoteSafe(Session["v_code"]) + "'", ref cmd);

                                                }
                                                else if (Convert.ToString(dt.Rows[i]["जन्मदिनांक"]) == "")
                                                {
                                                    // Same insert without waras_kul_dob and
                                                    // waras_kul_agemonths, with 28 columns and 28
                                                    // values. Those two columns get whatever the table
                                                    // supplies for omitted columns.
                                                    objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_details",
                                                             "waras_kul_fname, waras_kul_mname, waras_kul_lname, waras_kul_topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, relg_name, usrno, waras_kul_ageyears, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name, " +
                                                             "dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1,waras_kul_id,ccode",
                                                             "'" + QuoteSafe(dt.Rows[i]["प्रथम नाव"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["आडनाव"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["टोपण नाव"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["आडनाव(English)"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["टोपण नाव(English)"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["धर्म"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["वारस क्र."].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["वय"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["मोबाईल"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["आधार"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(f_name) +
                                                          "','" + QuoteSafe(m_name) +
                                                          "','" + QuoteSafe(l_name) +
                                                          "','" + QuoteSafe(topanname) +
                                                           "','" + QuoteSafe(dt.Rows[i]["पिनकोड"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["राज्य"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["जिल्हा"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["गाव"].ToString().Trim()) +
                                                          "', '" + QuoteSafe(dt.Rows[i]["address1"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["address2"].ToString().Trim()) +
                                                          "','" + QuoteSafe(dt.Rows[i]["नाते वर्ग"].ToString().Trim()) +
                                                          "',  '" + QuoteSafe(dt.Rows[i]["नाते"].ToString().Trim()) +
                                                          "'," + applicationid +
                                                          ",'" + QuoteSafe(Session["v_code"]) + "'", ref cmd);
                                                }
                                            }
                                            #endregion

                                            // Session state is not part of the transaction, so
                                            // this value stays false even if a later step fails
                                            // and the database work is rolled back.
                                            Session["Preview"] = "false";


                                            // Passed as the last argument of
                                            // sendSMSotp_TemplateID, alongside the mobile number,
                                            // the message text and "M".
                                            string myPassword = "<SMS_TEMPLATE_ID>";
                                            // The message embeds applicationid, the same id under
                                            // which every row above was written.
                                            string msg = "आपला अर्ज क्र. "
                                                     + applicationid +
                                                      " पुढील कार्यवाहीसाठी तलाठी यांचेकडे सादर केला.  e-हक्क. - RENVELOR";
                                            // Both ServicePointManager settings apply to the whole
                                            // application domain, so they affect every later
                                            // outgoing request, not only this SMS call. With
                                            // Expect100Continue set to false, requests send their
                                            // body without first waiting for a 100-Continue reply.
                                            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CertificateValidationCallBack);
 System.Net.ServicePointManager.Expect100Continue = false;
                                            // The SMS goes out before Commit. An exception from
                                            // the send reaches the catch and rolls the whole save
                                            // back, while a Commit failure after a successful send
                                            // leaves the message already sent.
                                            smsNew.sendSMSotp_TemplateID(txtApplicantMob.Text, msg, "M", myPassword);

                                            string strSaveMsg;
                                            strSaveMsg = "अर्ज साठवला आहे/Application Saved Successfully for " + Convert.ToString(Session["mutname"]) + "." + "अर्ज क्रमांक/Application Id is " + applicationid;
                                            // Registering the popup only queues a script for the
                                            // response; it runs in the browser after the request
                                            // finishes.
                                            ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowEntrySuccessMesage('" + strSaveMsg + "');", true);
                                            // Commit is the last database step. Only from here are
                                            // the deletes and inserts above visible to other
                                            // connections.
                                            tran.Commit();
                                            // Clearing the OTP makes the check at the top fail on
                                            // a repeated click, so a second save needs a new OTP.
                                            Session["otp"] = null;
                                            btnpreview.Enabled = false;
                                            btnSaveWarasKul.Enabled = false;
                                            btnCancelWaras.Enabled = false;

                                            ClearForm();
                                            Session["mobno"] = txtApplicantMob.Text.ToString().Trim();
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Rollback undoes every delete and insert made so far on this
                                    // transaction. If Rollback itself throws, the outer catch
                                    // reports that error instead.
                                    tran.Rollback();
                                    string strerr;
                                    // Double and single quotes in the exception text become spaces
                                    // because the text is placed inside a single-quoted JavaScript
                                    // string literal.
                                    strerr = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('"', ' ').Replace('\'', ' '));

                                    ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + strerr + "');", true);
                                    // Re-enabling the button allows a retry, and the OTP is still
                                    // in session because it is cleared only after Commit.
                                    btnSaveWarasKul.Enabled = true;
                                }

                            }

                        }
                        conn.Close();
                    }

                }
                catch (Exception TransEx)
                {
                    string strSaveMsg;
                    // Same quote replacement as in the inner catch. This reports errors raised
                    // outside the inner try, such as connection failures.
                    strSaveMsg = "System Error :" + Convert.ToString(TransEx.Message.Replace('"', ' ').Replace('\'', ' '));
                    ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + strSaveMsg + "');", true);
                }
            }
            else
            {
                string strerr;
                strerr = "OTP चेक करा/Please Confirm OTP ";
                // The button is shown again with display block so the user can retry after
                // entering the correct OTP.
                btnSaveWarasKul.Visible = true;
                btnSaveWarasKul.Style.Add("display", "block");
                ScriptManager.RegisterStartupScript(this.updpSave, updpSave.GetType(), "Popup", "ShowSuccessMesage('" + strerr + "');", true);
                // This return skips the NextStep script below, so only a matching OTP leads to
                // that script.
                return;

            }
            // Reached after every save attempt whose OTP matched, whether it committed, was
            // refused through hfbtnsave or ended in either catch.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);
        }

        /// <summary>
        /// Converts any value to text and doubles each single quote, so a'b becomes a''b, which
        /// both SQL string literals and DataTable.Select filters read as a single quote.
        /// Convert.ToString turns null into an empty string, so a missing value is written as ''
        /// rather than as NULL.
        /// </summary>
        private static string QuoteSafe(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
