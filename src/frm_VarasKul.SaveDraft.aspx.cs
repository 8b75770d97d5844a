/*
 * Saves a draft for the page's second step through one command bound to one PostgreSQL
 * transaction. btnNext2_Click first clears the draft rows for the current id, then rebuilds them
 * from tables that earlier steps left in Session. Header rows for pde_waras_kul_draft come from
 * the selected khata rows matched against a master table and an older-holder table, with each
 * tenant_name split on spaces into fname, mname, lname and topan_name. Detail rows for
 * pde_waras_kul_details_draft come one per row of Session["dt"]. Session["form"] decides whether
 * Session["app_id"] or Session["applicationid"] is the id for every delete and insert. Row,
 * control and Session text, apart from the reformatted death date, goes through EscapeSqlText
 * before being placed between single quotes in the value lists handed to objcon.
 */
using Npgsql;
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalroMex
{
    public partial class frm_VarasKul : System.Web.UI.Page
    {
        #region

        /// <summary>
        /// Handles the second Next button. Deletes, header inserts and detail inserts share one
        /// transaction, so they either all reach trn.Commit or are rolled back together by the
        /// inner catch. Nothing is returned; the outcome reaches the browser only through
        /// registered startup scripts and the TabName field.
        /// </summary>
        protected void btnNext2_Click(object sender, EventArgs e)
        {
            // If there is no "Linkage Connection String1" entry, the indexer returns null and
            // .ConnectionString throws NullReferenceException. That lands in the outer catch as a
            // System Error, not in the rollback path.
            string ConnectionString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ConnectionString.ToString();
            // Assigned only in the two catch blocks; it holds the text that is pasted into a
            // ShowErrorMesage call.
            string strMsg;

            try
            {
                // Disposing the connection at the end of the using closes it whether the save
                // commits, rolls back or returns early from the inner catch.
                using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
                {
                    // Opened before BeginTransaction, which needs an open connection.
                    conn.Open();

                    // trn and cmd are declared here, not inside the using statements, because a
                    // variable declared by a using statement is read-only and could not be passed
                    // by ref to the objcon calls below.
                    DbTransaction trn;
                    DbCommand cmd;

                    // All deletes and inserts of this click run under this one transaction.
                    using (trn = conn.BeginTransaction())
                    {
                        using (cmd = conn.CreateCommand())
                        {
                            // Binding cmd to trn puts whatever objcon runs through cmd inside the
                            // transaction, so a later failure can undo the deletes as well as the
                            // inserts.
                            cmd.Transaction = trn;
                            // Statements are plain SQL text, not stored procedure names.
                            cmd.CommandType = System.Data.CommandType.Text;

                            // Any exception from here to the commit goes to the catch that rolls
                            // back and keeps the user on tab2. That includes a bad death date, a
                            // missing Session table, an unknown column or a failed statement.
                            try
                            {
                                // Convert.ToInt32 of a missing Session["form"] gives 0, so only an
                                // explicit 1 selects Session["app_id"]. Every other value,
                                // including none, selects Session["applicationid"]. The same test
                                // repeats before each insert, so one click uses one id throughout.
                                if (Convert.ToInt32(Session["form"]) == 1)
                                {
                                    // Both draft tables are cleared for the id before anything is
                                    // inserted, so the inserts below rebuild the draft from the
                                    // current Session data; detail rows go before their header. A
                                    // missing id converts to 0 and the condition becomes
                                    // "waras_kul_id= 0". Because the id passes through Int64, the
                                    // condition text holds only digits and an optional minus sign.
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft", "waras_kul_id= " + Convert.ToInt64(Session["app_id"]), ref cmd);
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul_draft", "waras_kul_id= " + Convert.ToInt64(Session["app_id"]), ref cmd);
                                }
                                else
                                {
                                    // Same two deletes, keyed on Session["applicationid"].
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft", "waras_kul_id= " + Convert.ToInt64(Session["applicationid"]), ref cmd);
                                    objcon.funDeleteRecordtrn("pdedb_lr", "mhror_pde.pde_waras_kul_draft", "waras_kul_id= " + Convert.ToInt64(Session["applicationid"]), ref cmd);

                                }


                                DataTable dt_del = new DataTable();

                                // An "RS" dashboard takes both the rows and the late fee from
                                // Session["dt_mutseller"]. Any other value, including a missing
                                // one, takes rows from Session["dtSelectedNameKhataNoAll"] and the
                                // fee from hdnLateF.
                                if (Convert.ToString(Session["dashboardtype"]) == "RS")
                                {
                                    dt_del = (DataTable)Session["dt_mutseller"];
                                    // Reads latefee from the first row only. An empty or missing
                                    // table throws here, and the whole save rolls back.
                                    feeValue = dt_del.Rows[0]["latefee"].ToString();
                                }
                                else
                                {
                                    // A missing Session entry leaves dt_del null, which makes
                                    // dt_del.Clone() below throw and roll back.
                                    dt_del = (DataTable)Session["dtSelectedNameKhataNoAll"];
                                    // The fee here is the value posted back in hdnLateF; it is
                                    // escaped before use like the other text.
                                    feeValue = hdnLateF.Value;

                                }

                                // Encloses the header rebuild, the header inserts, the detail
                                // inserts and trn.Commit; the commit is reached only inside this
                                // block.
                                if (Convert.ToString(Session["dtSelectedNameKhataNoAll"]) != null || Convert.ToString(Session["dsnames"]) != null)
                                {
                                    // dt_master and dt_old_khatedar start as empty tables, so a
                                    // source whose Session entry is missing is skipped by the
                                    // Rows.Count checks below.
                                    DataTable dt_master = new DataTable();
                                    DataTable dt_old_khatedar = new DataTable();

                                    if (Session["dsname"] != null)
                                    {
                                        // Only the first table of the DataSet is searched.
                                        dt_master = ((DataSet)Session["dsname"]).Tables[0];
                                    }

                                    if (Session["dt_original_old_del"] != null)
                                    {
                                        dt_old_khatedar = (DataTable)Session["dt_original_old_del"];
                                    }

                                    // When both Session["dt_original_old_del"] and
                                    // Session["dt_mutseller"] are set, this second assignment
                                    // wins, so dt_mutseller takes priority as the older-holder
                                    // source.
                                    if (Session["dt_mutseller"] != null)
                                    {
                                        dt_old_khatedar = (DataTable)Session["dt_mutseller"];
                                    }


                                    // Clone copies dt_del's columns without its rows. dt_del must
                                    // therefore have fname, mname, lname, topan_name, pin through
                                    // pin8, khata_no, survey and tenant_name, or the assignments
                                    // below throw.
                                    DataTable dt_selected_details = dt_del.Clone();


                                    // For each selected row, matching rows from the master table
                                    // and then from the older-holder table are appended. A row
                                    // found in both sources is appended twice and collapsed by the
                                    // distinct copy at the end of the iteration.
                                    for (int i = 0; i < dt_del.Rows.Count; i++)
                                    {
                                        if (dt_master != null && dt_master.Rows.Count > 0)
                                        {
                                            // Filters on both khata_no and tenant_name taken from
                                            // the current dt_del row. Both values sit between
                                            // single quotes, so they are compared as text; zero
                                            // matches add nothing.
                                            foreach (DataRow dr_master in dt_master.Select("khata_no='" + dt_del.Rows[i]["khata_no"] + "' and tenant_name='" + dt_del.Rows[i]["tenant_name"] + "'  "))
                                            {
                                                // NewRow takes the current schema of
                                                // dt_selected_details: the clone in the first
                                                // iteration and the distinct copy after that.
                                                DataRow dr_selected_master = dt_selected_details.NewRow();

                                                // Trimmed first, so leading or trailing spaces do
                                                // not add empty parts to the split.
                                                string strName = Convert.ToString(dr_master["tenant_name"]).Trim();
                                                // These page members are shared with the
                                                // older-holder loop. Resetting them for each row
                                                // stops parts of a longer earlier name from carrying
                                                // over into a shorter one.
                                                fname = mname = lname = topan_name = string.Empty;

                                                // Splits on single spaces. "A B C D" gives four
                                                // parts: fname A, mname B, lname C, topan_name D. "A
                                                // B C" leaves topan_name empty, and "A B" fills only
                                                // fname and mname. Two spaces in a row make an empty
                                                // part, so "A  B" counts as three parts, with mname
                                                // empty and lname B.
                                                if (Convert.ToString(strName).Trim().Split(' ').Length == 4)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                    mname = Convert.ToString(strName).Trim().Split(' ')[1];
                                                    lname = Convert.ToString(strName).Trim().Split(' ')[2];
                                                    topan_name = Convert.ToString(strName).Trim().Split(' ')[3];
                                                }
                                                else if (Convert.ToString(strName).Trim().Split(' ').Length == 3)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                    mname = Convert.ToString(strName).Trim().Split(' ')[1];
                                                    lname = Convert.ToString(strName).Trim().Split(' ')[2];

                                                }
                                                else if (Convert.ToString(strName).Trim().Split(' ').Length == 2)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                    mname = Convert.ToString(strName).Trim().Split(' ')[1];
                                                }
                                                else if (Convert.ToString(strName).Trim().Split(' ').Length == 1)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                }
                                                else
                                                {
                                                    // Reached for five or more parts: the whole trimmed
                                                    // name goes into fname, and the other three stay
                                                    // empty.
                                                    fname = Convert.ToString(strName);
                                                }

                                                // The split parts fill the name columns. The full
                                                // name is also kept in tenant_name below and later
                                                // becomes mayat_fullname in the header insert.
                                                dr_selected_master["fname"] = fname.ToString();
                                                dr_selected_master["mname"] = mname.ToString();
                                                dr_selected_master["lname"] = lname.ToString();
                                                dr_selected_master["topan_name"] = topan_name.ToString();

                                                // Convert.ToString turns DBNull into an empty
                                                // string, so a missing pin is stored as empty text.
                                                dr_selected_master["pin"] = Convert.ToString(dr_master["pin"]);
                                                dr_selected_master["pin1"] = Convert.ToString(dr_master["pin1"]);
                                                dr_selected_master["pin2"] = Convert.ToString(dr_master["pin2"]);
                                                dr_selected_master["pin3"] = Convert.ToString(dr_master["pin3"]);
                                                dr_selected_master["pin4"] = Convert.ToString(dr_master["pin4"]);
                                                dr_selected_master["pin5"] = Convert.ToString(dr_master["pin5"]);
                                                dr_selected_master["pin6"] = Convert.ToString(dr_master["pin6"]);
                                                dr_selected_master["pin7"] = Convert.ToString(dr_master["pin7"]);
                                                dr_selected_master["pin8"] = Convert.ToString(dr_master["pin8"]);
                                                // khata_no, survey and tenant_name are copied from
                                                // the matched source row, not from dt_del.
                                                dr_selected_master["khata_no"] = Convert.ToString(dr_master["khata_no"]);
                                                dr_selected_master["survey"] = Convert.ToString(dr_master["survey"]);
                                                dr_selected_master["tenant_name"] = Convert.ToString(dr_master["tenant_name"]);

                                                // Added to dt_selected_details, which after the
                                                // first iteration is the distinct copy read back
                                                // from Session.
                                                dt_selected_details.Rows.Add(dr_selected_master);
                                            }
                                        }


                                        // Same extraction as the master loop, applied to the
                                        // older-holder table.
                                        if (dt_old_khatedar != null && dt_old_khatedar.Rows.Count > 0)
                                        {
                                            // The filter is built from the same dt_del row, so
                                            // both sources are matched on the same keys.
                                            string strMatch = "khata_no='" + dt_del.Rows[i]["khata_no"] + "' and tenant_name='" + dt_del.Rows[i]["tenant_name"] + "'  ";

                                            foreach (DataRow dr_old_khatedar in dt_old_khatedar.Select(strMatch))
                                            {
                                                DataRow dr_selected_old_khatedar = dt_selected_details.NewRow();

                                                string strName = Convert.ToString(dr_old_khatedar["tenant_name"]).Trim();
                                                fname = mname = lname = topan_name = string.Empty;

                                                // Same splitting rule as the master loop: one to
                                                // four parts map by position, and five or more put
                                                // the whole name in fname.
                                                if (Convert.ToString(strName).Trim().Split(' ').Length == 4)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                    mname = Convert.ToString(strName).Trim().Split(' ')[1];
                                                    lname = Convert.ToString(strName).Trim().Split(' ')[2];
                                                    topan_name = Convert.ToString(strName).Trim().Split(' ')[3];
                                                }
                                                else if (Convert.ToString(strName).Trim().Split(' ').Length == 3)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                    mname = Convert.ToString(strName).Trim().Split(' ')[1];
                                                    lname = Convert.ToString(strName).Trim().Split(' ')[2];

                                                }
                                                else if (Convert.ToString(strName).Trim().Split(' ').Length == 2)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                    mname = Convert.ToString(strName).Trim().Split(' ')[1];
                                                }
                                                else if (Convert.ToString(strName).Trim().Split(' ').Length == 1)
                                                {
                                                    fname = Convert.ToString(strName).Trim().Split(' ')[0];
                                                }
                                                else
                                                {
                                                    fname = Convert.ToString(strName);
                                                }

                                                // Same column mapping as for master rows. A person
                                                // found in both sources therefore yields identical
                                                // rows, which the distinct copy merges.
                                                dr_selected_old_khatedar["fname"] = fname.ToString();
                                                dr_selected_old_khatedar["mname"] = mname.ToString();
                                                dr_selected_old_khatedar["lname"] = lname.ToString();
                                                dr_selected_old_khatedar["topan_name"] = topan_name.ToString();

                                                dr_selected_old_khatedar["pin"] = Convert.ToString(dr_old_khatedar["pin"]);
                                                dr_selected_old_khatedar["pin1"] = Convert.ToString(dr_old_khatedar["pin1"]);
                                                dr_selected_old_khatedar["pin2"] = Convert.ToString(dr_old_khatedar["pin2"]);
                                                dr_selected_old_khatedar["pin3"] = Convert.ToString(dr_old_khatedar["pin3"]);
                                                dr_selected_old_khatedar["pin4"] = Convert.ToString(dr_old_khatedar["pin4"]);
                                                dr_selected_old_khatedar["pin5"] = Convert.ToString(dr_old_khatedar["pin5"]);
                                                dr_selected_old_khatedar["pin6"] = Convert.ToString(dr_old_khatedar["pin6"]);
                                                dr_selected_old_khatedar["pin7"] = Convert.ToString(dr_old_khatedar["pin7"]);
                                                dr_selected_old_khatedar["pin8"] = Convert.ToString(dr_old_khatedar["pin8"]);
                                                dr_selected_old_khatedar["khata_no"] = Convert.ToString(dr_old_khatedar["khata_no"]);
                                                dr_selected_old_khatedar["survey"] = Convert.ToString(dr_old_khatedar["survey"]);
                                                dr_selected_old_khatedar["tenant_name"] = Convert.ToString(dr_old_khatedar["tenant_name"]);

                                                dt_selected_details.Rows.Add(dr_selected_old_khatedar);
                                            }
                                        }

                                        // Runs once per dt_del row, not after the loop.
                                        // ToTable(true, ...) keeps only these sixteen columns and
                                        // drops rows that are identical across all of them. The
                                        // result is stored in Session and read back, so two
                                        // identical matches for one khata leave one row.
                                        Session["dt_selected_details"] = dt_selected_details.DefaultView.ToTable(true, "fname", "mname", "lname", "topan_name", "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8", "khata_no", "tenant_name", "survey");
                                        // Later NewRow calls use this distinct table. Any dt_del
                                        // column not in the sixteen listed is gone from here on.
                                        dt_selected_details = (DataTable)Session["dt_selected_details"];

                                    }

                                    // If dt_del has no rows, or neither source matched, no header
                                    // row is inserted. The detail inserts and the commit still
                                    // run.
                                    if (dt_selected_details != null && dt_selected_details.Rows.Count > 0)
                                    {


                                        // An empty text box is set to "0", so the stored
                                        // waras_tharav_kra and the page both show 0.
                                        if (txtTharavKra.Text == string.Empty)
                                        {
                                            txtTharavKra.Text = "0";
                                        }
                                        // One pde_waras_kul_draft row is inserted per distinct
                                        // selected row. The rows share the id, mut_type, death
                                        // date, waras_tharav_kra, latefee and ccode, and differ
                                        // only in name parts, khata_no, pins and survey.
                                        for (int i = 0; i < dt_selected_details.Rows.Count; i++)
                                        {
                                            if (Convert.ToInt32(Session["form"]) == 1)
                                            {
                                                // The 23 column names pair by position with 23
                                                // values: the id fills both waras_kul_id and
                                                // application_id, and tenant_name becomes
                                                // mayat_fullname. txtDeathDate is parsed as
                                                // dd/MM/yyyy and written as MM/dd/yyyy, so
                                                // 25/03/2020 is stored as 03/25/2020. Text in any
                                                // other shape throws FormatException and rolls back.
                                                // A missing Session["muttype"] converts to 0.
                                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_draft",
                                                "waras_kul_id,mut_type, mayat_fname, mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, khata_no, mayat_date, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,survey, waras_tharav_kra,latefee, application_id, ccode",
                                                " "
                                                 + Convert.ToInt64(Session["app_id"])
                                                  + " ," + Convert.ToInt64(Session["muttype"])
                                                 + ",'" + EscapeSqlText(dt_selected_details.Rows[i]["fname"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["mname"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["lname"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["topan_name"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["tenant_name"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["khata_no"].ToString().Trim()) +
                                                 "','" + DateTime.ParseExact(txtDeathDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin1"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin2"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin3"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin4"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin5"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin6"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin7"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin8"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt_selected_details.Rows[i]["survey"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(Convert.ToString(txtTharavKra.Text).Trim()) +
                                                 "','" + EscapeSqlText(feeValue) +
                                                 "'," + Convert.ToInt64(Session["app_id"]) +
                                                 ",'" + EscapeSqlText(Convert.ToString(Session["v_code"])) + "' ", ref cmd);
                                            }
                                            else
                                            {
                                                // Same as the form 1 insert, except that
                                                // Session["applicationid"] supplies both
                                                // waras_kul_id and application_id.
                                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_draft",
                                              "waras_kul_id,mut_type, mayat_fname, mayat_mname, mayat_lname, mayat_topanname, mayat_fullname, khata_no, mayat_date, pin, pin1, pin2, pin3, pin4, pin5, pin6, pin7, pin8,survey, waras_tharav_kra,latefee, application_id, ccode",
                                              " "
                                               + Convert.ToInt64(Session["applicationid"])
                                                + " ," + Convert.ToInt64(Session["muttype"])
                                               + ",'" + EscapeSqlText(dt_selected_details.Rows[i]["fname"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["mname"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["lname"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["topan_name"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["tenant_name"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["khata_no"].ToString().Trim()) +
                                               "','" + DateTime.ParseExact(txtDeathDate.Text, "dd/MM/yyyy", null).ToString("MM/dd/yyyy") +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin1"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin2"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin3"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin4"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin5"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin6"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin7"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["pin8"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt_selected_details.Rows[i]["survey"].ToString().Trim()) +
                                               "','" + EscapeSqlText(Convert.ToString(txtTharavKra.Text).Trim()) +
                                               "','" + EscapeSqlText(feeValue) +
                                               "'," + Convert.ToInt64(Session["applicationid"]) +
                                               ",'" + EscapeSqlText(Convert.ToString(Session["v_code"])) + "' ", ref cmd);

                                            }
                                        }
                                    }





                                    // Session["dt"] must be present. A missing entry leaves dt
                                    // null, dt.Rows throws, and the deletes and header inserts are
                                    // rolled back. Its columns are looked up by their Devanagari
                                    // names, so a table lacking any of them throws
                                    // ArgumentException.
                                    DataTable dt = (DataTable)Session["dt"];


                                    // Each row of dt becomes one pde_waras_kul_details_draft row.
                                    // An empty dt inserts no details, but the header rows are
                                    // still committed.
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // Only this column is split, into apak_fname, apak_mname,
                                        // apak_lname and apak_topanname. The waras_kul name fields
                                        // are read as they are from their own separate columns.
                                        string strArray = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim();
                                        // Page members reset for each row, so a short value does
                                        // not inherit parts from the previous row.
                                        f_name = m_name = l_name = topanname = string.Empty;
                                        // Same one-to-four part mapping as the header loops, but
                                        // with no fallback. Five or more parts, for example "A B C
                                        // D E", leave all four apak fields empty.
                                        if (strArray.Split(' ').Length == 4)
                                        {
                                            f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                            m_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                            l_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];
                                            topanname = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[3];

                                        }
                                        else if (strArray.Split(' ').Length == 3)
                                        {
                                            f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                            m_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                            l_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[2];

                                        }
                                        else if (strArray.Split(' ').Length == 2)
                                        {
                                            f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                            m_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[1];
                                        }
                                        else if (strArray.Split(' ').Length == 1)
                                        {
                                            f_name = Convert.ToString(dt.Rows[i]["अपाक नाव"]).Trim().Split(' ')[0];
                                        }

                                        // A non-empty birth date selects the insert that also
                                        // writes waras_kul_dob and waras_kul_agemonths. An empty
                                        // one selects the insert without those two columns,
                                        // leaving them to the table's defaults.
                                        if (Convert.ToString(dt.Rows[i]["जन्मदिनांक"]) != "")
                                        {
                                            // Session["form"] again picks app_id or applicationid
                                            // as waras_kul_id, matching the id used for the
                                            // deletes and the header rows.
                                            if (Convert.ToInt32(Session["form"]) == 1)
                                            {
                                                // Thirty column names pair by position with thirty
                                                // values, so inserting or removing one entry would
                                                // shift every later field into the wrong column. The
                                                // birth date is escaped but, unlike the other
                                                // fields, not trimmed. waras_kul_id and ccode come
                                                // last, from Session.
                                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft",
                                               "waras_kul_fname, waras_kul_mname, waras_kul_lname, waras_kul_topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, relg_name, usrno, waras_kul_dob, waras_kul_ageyears, waras_kul_agemonths, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode,state_name ,dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1,waras_kul_id,ccode",
                                                "'" + EscapeSqlText(dt.Rows[i]["प्रथम नाव"].ToString().Trim()) +

                                                "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["आडनाव"].ToString().Trim()) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["टोपण नाव"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["आडनाव(English)"].ToString().Trim()) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["टोपण नाव(English)"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["धर्म"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["वारस क्र."].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["जन्मदिनांक"].ToString()) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["वय"].ToString().Trim()) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["महिने"].ToString().Trim()) +
                                                "' , '" + EscapeSqlText(dt.Rows[i]["मोबाईल"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["आधार"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(f_name) +
                                                "','" + EscapeSqlText(m_name) +
                                                "','" +
                                                 EscapeSqlText(l_name) + "','" + EscapeSqlText(topanname) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["पिनकोड"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["राज्य"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["जिल्हा"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["गाव"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["address1"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["address2"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["नाते वर्ग"].ToString().Trim()) +
                                                 "',  '" + EscapeSqlText(dt.Rows[i]["नाते"].ToString().Trim()) +
                                                 "'," + Convert.ToInt64(Session["app_id"]) + ",'" + EscapeSqlText(Convert.ToString(Session["v_code"])) + "'", ref cmd);


                                            }
                                            else
                                            {
                                                // Same dated insert, with Session["applicationid"]
                                                // as waras_kul_id.
                                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft",
                                              "waras_kul_fname, waras_kul_mname, waras_kul_lname, waras_kul_topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, relg_name, usrno, waras_kul_dob, waras_kul_ageyears, waras_kul_agemonths, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode,state_name ,dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1,waras_kul_id,ccode",
                                              "'" + EscapeSqlText(dt.Rows[i]["प्रथम नाव"].ToString().Trim()) +

                                               "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt.Rows[i]["आडनाव"].ToString().Trim()) +
                                               "', '" + EscapeSqlText(dt.Rows[i]["टोपण नाव"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt.Rows[i]["आडनाव(English)"].ToString().Trim()) +
                                               "', '" + EscapeSqlText(dt.Rows[i]["टोपण नाव(English)"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt.Rows[i]["धर्म"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["वारस क्र."].ToString().Trim()) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["जन्मदिनांक"].ToString()) +
                                               "', '" + EscapeSqlText(dt.Rows[i]["वय"].ToString().Trim()) +
                                               "', '" + EscapeSqlText(dt.Rows[i]["महिने"].ToString().Trim()) +
                                               "' , '" + EscapeSqlText(dt.Rows[i]["मोबाईल"].ToString().Trim()) +
                                               "','" + EscapeSqlText(dt.Rows[i]["आधार"].ToString().Trim()) +
                                                "', '" + EscapeSqlText(f_name) +
                                               "','" + EscapeSqlText(m_name) +
                                               "','" +
                                                EscapeSqlText(l_name) + "','" + EscapeSqlText(topanname) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["पिनकोड"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["राज्य"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["जिल्हा"].ToString().Trim()) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) +
                                                "', '" + EscapeSqlText(dt.Rows[i]["गाव"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["address1"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["address2"].ToString().Trim()) +
                                                "','" + EscapeSqlText(dt.Rows[i]["नाते वर्ग"].ToString().Trim()) +
                                                "',  '" + EscapeSqlText(dt.Rows[i]["नाते"].ToString().Trim()) +
                                                "'," + Convert.ToInt64(Session["applicationid"]) + ",'" + EscapeSqlText(Convert.ToString(Session["v_code"])) + "'", ref cmd);

                                            }

                                        }
                                        else if (Convert.ToString(dt.Rows[i]["जन्मदिनांक"]) == "")
                                        {
                                            // Always true when reached, because it is the exact
                                            // opposite of the test above. Both of its branches
                                            // leave out waras_kul_dob and waras_kul_agemonths.
                                            if (Convert.ToInt32(Session["form"]) == 1)
                                            {
                                                // 28 column names with 28 values, in the same order
                                                // as the dated insert minus the two dropped columns.
                                                // The age in years is still written.
                                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft",
                                                   "waras_kul_fname, waras_kul_mname, waras_kul_lname, waras_kul_topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, relg_name, usrno, waras_kul_ageyears, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name, dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1,waras_kul_id,ccode",
                                                     "'" + EscapeSqlText(dt.Rows[i]["प्रथम नाव"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["आडनाव"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["टोपण नाव"].ToString().Trim()) +
                                                     "', '" + EscapeSqlText(dt.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["आडनाव(English)"].ToString().Trim()) +
                                                     "', '" + EscapeSqlText(dt.Rows[i]["टोपण नाव(English)"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["धर्म"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["वारस क्र."].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["वय"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["मोबाईल"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["आधार"].ToString().Trim()) +
                                                     "', '" + EscapeSqlText(f_name) +
                                                     "','" + EscapeSqlText(m_name) +
                                                     "','" + EscapeSqlText(l_name) +
                                                     "','" + EscapeSqlText(topanname) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["पिनकोड"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["राज्य"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["जिल्हा"].ToString().Trim()) +
                                                     "', '" + EscapeSqlText(dt.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) +
                                                     "', '" + EscapeSqlText(dt.Rows[i]["गाव"].ToString().Trim()) +
                                                      "', '" + EscapeSqlText(dt.Rows[i]["address1"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["address2"].ToString().Trim()) +
                                                     "','" + EscapeSqlText(dt.Rows[i]["नाते वर्ग"].ToString().Trim()) +
                                                     "',  '" + EscapeSqlText(dt.Rows[i]["नाते"].ToString().Trim()) +
                                                     "'," + Convert.ToInt64(Session["app_id"]) + ",'" + EscapeSqlText(Convert.ToString(Session["v_code"])) + "'", ref cmd);




                                            }
                                            else
                                            {
                                                // Same undated insert, with Session["applicationid"]
                                                // as waras_kul_id.
                                                objcon.funInserSingleValue("pdedb_lr", "mhror_pde.pde_waras_kul_details_draft",
                                               "waras_kul_fname, waras_kul_mname, waras_kul_lname, waras_kul_topanname, waras_kul_fname_en, waras_kul_mname_en, waras_kul_lname_en, waras_kul_topanname_en, relg_name, usrno, waras_kul_ageyears, mobileno, adharno, apak_fname, apak_mname, apak_lname, apak_topanname, pincode, state_name, dist_name, tal_name, villg_name, addresseline1, addresseline2, relationwith_mayat, relationwith_mayat1,waras_kul_id,ccode",
                                                 "'" + EscapeSqlText(dt.Rows[i]["प्रथम नाव"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["आडनाव"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["टोपण नाव"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["प्रथम नाव(English)"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["वडील/पतीचे नाव(English)"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["आडनाव(English)"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["टोपण नाव(English)"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["धर्म"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["वारस क्र."].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["वय"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["मोबाईल"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["आधार"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(f_name) +
                                                 "','" + EscapeSqlText(m_name) +
                                                 "','" + EscapeSqlText(l_name) +
                                                 "','" + EscapeSqlText(topanname) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["पिनकोड"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["राज्य"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["जिल्हा"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["पोस्ट ऑफिस"].ToString().Trim()) +
                                                 "', '" + EscapeSqlText(dt.Rows[i]["गाव"].ToString().Trim()) +
                                                  "', '" + EscapeSqlText(dt.Rows[i]["address1"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["address2"].ToString().Trim()) +
                                                 "','" + EscapeSqlText(dt.Rows[i]["नाते वर्ग"].ToString().Trim()) +
                                                 "',  '" + EscapeSqlText(dt.Rows[i]["नाते"].ToString().Trim()) +
                                                 "'," + Convert.ToInt64(Session["applicationid"]) + ",'" + EscapeSqlText(Convert.ToString(Session["v_code"])) + "'", ref cmd);

                                            }

                                        }


                                    }
                                    // Reached only after every delete and insert has returned
                                    // without throwing. This single commit makes all of them take
                                    // effect together.
                                    trn.Commit();

                                }

                            }
                            catch (Exception ex)
                            {
                                // Undoes the deletes as well as any inserts already made, so the
                                // stored draft stays as it was before the click.
                                trn.Rollback();
                                // Double and single quotes in the exception text become spaces,
                                // because the message is placed inside a single-quoted JavaScript
                                // string below. The fixed prefix is shown before it.
                                strMsg = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('\"', ' ').Replace('\'', ' '));

                                // The script is tied to the control that raised the click.
                                // setTab1('tab2','tab3') together with the TabName value keeps the
                                // user on the second tab.
                                ScriptManager.RegisterStartupScript(sender as System.Web.UI.Control, this.GetType(), "Popup", "ShowErrorMesage('" + strMsg + "');setTab1('tab2','tab3');", true);
                                TabName.Value = "tab2";
                                // Returning here skips the success script and the
                                // Session["fileNo"] reset at the end of the method.
                                return;


                            }
                        }
                    }
                }
                // Reached only when the transaction block finished without entering the inner
                // catch; the browser is asked to run btnNextClick1().
                ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);
            }
            catch (Exception exp)
            {
                // Handles failures outside the transaction work: a missing connection string, a
                // failed Open or BeginTransaction, or an exception thrown by Rollback itself.
                strMsg = "System Error :" + Convert.ToString(exp.Message.Replace('\"', ' ').Replace('\'', ' '));
                // Registered through updpSave rather than through the sender, unlike the inner
                // error.
                ScriptManager.RegisterStartupScript(updpSave, updpSave.GetType(), "Popup", "ShowErrorMesage('" + strMsg + "');", true);

            }

            // Runs after success and after the outer catch, but not after the inner catch, which
            // returns. Both paths clear Session["fileNo"] and register btnNextClick1() again under
            // the same "NextStep" key.
            Session["fileNo"] = null;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NextStep", "btnNextClick1();", true);


        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal: null becomes an empty string and each
        /// single quote is doubled, so a'b becomes a''b and stays one literal. Every other
        /// character passes through unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion
    }
}
