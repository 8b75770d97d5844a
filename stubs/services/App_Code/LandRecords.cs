// Stand-in for the outside land-record servers' data: loads App_Data/landrecords.xml once and answers the
// services' queries by village (district, taluka and village code must agree) and search argument.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.Hosting;

public static class LandRecords
{
    static DataSet data;
    static readonly object sync = new object();
    public static readonly string[] PinColumns = { "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8" };

    static DataSet Data
    {
        get
        {
            lock (sync)
            {
                if (data == null)
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(HostingEnvironment.MapPath("~/App_Data/landrecords.xml"));
                    data = ds;
                }
                return data;
            }
        }
    }

    public static string S(DataRow row, string column)
    {
        return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToString(row[column]).Trim() : "";
    }

    static string T(string s) { return (s ?? "").Trim(); }

    // All rows of a table, or only those of village ccode when that village lies in district d and taluka t.
    public static List<DataRow> Rows(string table, string d, string t, string c)
    {
        List<DataRow> rows = new List<DataRow>();
        if (c != null)
        {
            bool known = false;
            foreach (DataRow v in Data.Tables["village"].Rows)
                if (S(v, "district_code") == T(d) && S(v, "taluka_code") == T(t) && S(v, "ccode") == T(c)) known = true;
            if (!known) return rows;
        }
        foreach (DataRow r in Data.Tables[table].Rows)
            if (c == null || S(r, "ccode") == T(c)) rows.Add(r);
        return rows;
    }

    // "12/1/अ" -> pin 12, pin1 1, pin2 अ, pin3..pin8 empty.
    public static string[] Pins(string pincase)
    {
        string[] parts = pincase.Split('/');
        string[] pins = new string[9];
        for (int i = 0; i < 9; i++) pins[i] = i < parts.Length ? parts[i].Trim() : "";
        return pins;
    }

    public static bool SamePins(string pincase, string[] pins)
    {
        string[] own = Pins(pincase);
        for (int i = 0; i < 9; i++) if (own[i] != T(pins[i])) return false;
        return true;
    }

    // A survey number "12" covers its sub-surveys "12/1", "12/2"; a full one "12/1" only itself.
    public static bool InSurvey(string pincase, string survey)
    {
        survey = T(survey);
        return survey != "" && (pincase == survey || pincase.StartsWith(survey + "/"));
    }

    public static bool Contains(string text, string fragment)
    {
        fragment = T(fragment);
        return fragment != "" && CultureInfo.InvariantCulture.CompareInfo.IndexOf(text, fragment, CompareOptions.IgnoreCase) >= 0;
    }

    public static string FullName(DataRow r, string prefix)
    {
        List<string> parts = new List<string>();
        foreach (string c in new string[] { "fname", "mname", "lname", "topan_name" })
            if (S(r, prefix + c) != "") parts.Add(S(r, prefix + c));
        return string.Join(" ", parts.ToArray());
    }

    public static DataTable Table(string name, params string[] columns)
    {
        DataTable table = new DataTable(name);
        foreach (string c in columns) table.Columns.Add(c);
        return table;
    }

    public static DataSet Wrap(DataTable table)
    {
        table.AcceptChanges();
        DataSet ds = new DataSet();
        ds.Tables.Add(table);
        return ds;
    }

    public static void SetPins(DataRow row, string pincase)
    {
        string[] pins = Pins(pincase);
        for (int i = 0; i < 9; i++) row[PinColumns[i]] = pins[i];
    }

    public static decimal Dec(DataRow r, string column)
    {
        string s = S(r, column);
        return s == "" ? 0m : decimal.Parse(s, CultureInfo.InvariantCulture);
    }

    // The khatedar search answer: one row per khatedar and survey number.
    public static DataSet Khatedars(string d, string t, string c, Predicate<DataRow> match)
    {
        DataTable result = Table("khatedars", "service_isdone", "khata_no", "name", "fname", "mname", "lname", "topan_name", "pincase",
            "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
        foreach (DataRow h in Rows("holding", d, t, c))
        {
            if (!match(h)) continue;
            DataRow row = result.NewRow();
            row["service_isdone"] = "True";
            row["khata_no"] = S(h, "khata_no");
            row["name"] = FullName(h, "");
            foreach (string col in new string[] { "fname", "mname", "lname", "topan_name", "pincase" }) row[col] = S(h, col);
            SetPins(row, S(h, "pincase"));
            result.Rows.Add(row);
        }
        return Wrap(result);
    }

    // The tenant (kul) search answer: one row per tenant and survey number.
    public static DataSet Tenants(string d, string t, string c, Predicate<DataRow> match)
    {
        DataTable result = Table("kul", "khata_no", "tenant_name", "kul_type_code", "kul_type_name", "survey",
            "pin", "pin1", "pin2", "pin3", "pin4", "pin5", "pin6", "pin7", "pin8");
        foreach (DataRow k in Rows("tenant", d, t, c))
        {
            if (!match(k)) continue;
            DataRow row = result.NewRow();
            row["khata_no"] = S(k, "khata_no");
            row["tenant_name"] = S(k, "tenant_name");
            row["kul_type_code"] = S(k, "kul_type_code");
            foreach (DataRow type in Rows("kultype", null, null, null))
                if (S(type, "kul_type_code") == S(k, "kul_type_code")) row["kul_type_name"] = S(type, "kul_type_name");
            row["survey"] = S(k, "pincase");
            SetPins(row, S(k, "pincase"));
            result.Rows.Add(row);
        }
        return Wrap(result);
    }
}
