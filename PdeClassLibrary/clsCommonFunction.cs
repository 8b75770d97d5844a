/*
 * Every public method joins its arguments into one SQL string and runs it on PostgreSQL through
 * Npgsql. Methods given only a dbKey open a connection for that one statement and close it
 * afterwards. Methods taking ref DbCommand run on the caller's command instead, so several
 * statements can share its connection and any transaction set on it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace PdeClassLibrary
{
    // Data access used by every page: the first argument names a connection string in Web.config,
    // the others are the clauses of the statement, already written as SQL by the caller.
    public class clsCommonFunction
    {
        private static NpgsqlConnection Open(string dbKey)
        {
            // ConnectionStrings gives null for a name that is not configured, so an unknown dbKey
            // fails here with a NullReferenceException before any SQL runs.
            NpgsqlConnection con = new NpgsqlConnection(ConfigurationManager.ConnectionStrings[dbKey].ConnectionString);
            con.Open();
            return con;
        }

        private static string SelectText(string from, string select, string where, string orderBy)
        {
            string sql = "SELECT " + select + " FROM " + from;
            // A blank where or orderBy drops its clause. For example, from "t", select "a, b",
            // where "" and orderBy "a" give "SELECT a, b FROM t ORDER BY a".
            if (!string.IsNullOrWhiteSpace(where)) sql += " WHERE " + where;
            if (!string.IsNullOrWhiteSpace(orderBy)) sql += " ORDER BY " + orderBy;
            return sql;
        }

        private static int Execute(string dbKey, string sql)
        {
            using (NpgsqlConnection con = Open(dbKey))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, con))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private static int Execute(ref DbCommand cmd, string sql)
        {
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        public DataSet funReturnDataSet(string dbKey, string from, string select, string where, string orderBy)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection con = Open(dbKey))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(SelectText(from, select, where, orderBy), con))
            {
                da.Fill(ds);
            }
            return ds;
        }

        public DataTable funReturnData(string dbKey, string from, string select, string where, string orderBy)
        {
            // Fill adds one table per result set, and this returns the first. A query matching no
            // rows still yields that table, with its columns.
            return funReturnDataSet(dbKey, from, select, where, orderBy).Tables[0];
        }

        public DataTable funReturnDataTableSP(string dbKey, string from, string select, string where, string orderBy)
        {
            return funReturnData(dbKey, from, select, where, orderBy);
        }

        public string funReturnSingleValueStr(string dbKey, string from, string column, string where, string orderBy)
        {
            using (NpgsqlConnection con = Open(dbKey))
            using (NpgsqlCommand cmd = new NpgsqlCommand(SelectText(from, column, where, orderBy), con))
            {
                // ExecuteScalar reads the first column of the first row. No row (null) and SQL
                // NULL (DBNull) both come back as an empty string.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        public long funReturnApplnId()
        {
            // The database key and the sequence are fixed here. nextval is not undone by a
            // rollback, so every call uses up a new number.
            using (NpgsqlConnection con = Open("pdedb_lr"))
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT nextval('mhror_pde.pde_application_id_seq')", con))
            {
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        public int funInsertValue(string dbKey, string table, string columns, string values)
        {
            // values is spliced in as written, so text must already be quoted. For example, table
            // "t", columns "a, b" and values "1, 'x'" give INSERT INTO t (a, b) VALUES (1, 'x').
            // The result is the affected-row count.
            return Execute(dbKey, "INSERT INTO " + table + " (" + columns + ") VALUES (" + values + ")");
        }

        public int funInserSingleValue(string dbKey, string table, string columns, string values, ref DbCommand cmd)
        {
            return Execute(ref cmd, "INSERT INTO " + table + " (" + columns + ") VALUES (" + values + ")");
        }

        public int funUpdateValue(string dbKey, string schema, string table, string set, string where)
        {
            // WHERE is always added, so a blank where gives invalid SQL, which throws instead of
            // touching every row.
            return Execute(dbKey, "UPDATE " + table + " SET " + set + " WHERE " + where);
        }

        public int funUpdateValueTrn(string dbKey, string table, string set, string where, ref DbCommand cmd)
        {
            return Execute(ref cmd, "UPDATE " + table + " SET " + set + " WHERE " + where);
        }

        public int funDeleteRecord(string dbKey, string table, string where)
        {
            // As with update, a blank where makes the statement fail rather than delete every row.
            return Execute(dbKey, "DELETE FROM " + table + " WHERE " + where);
        }

        public int funDeleteRecordtrn(string dbKey, string table, string where, ref DbCommand cmd)
        {
            return Execute(ref cmd, "DELETE FROM " + table + " WHERE " + where);
        }
    }
}
