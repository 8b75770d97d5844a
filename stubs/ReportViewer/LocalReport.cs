// Stand-in for the local report processor: checks parameter and data set names against the .rdlc at ReportPath and writes the values as HTML tables.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Xml.Linq;

namespace Microsoft.Reporting.WebForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; private set; }

        internal string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public DataTable Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declared = DeclaredNames("ReportParameters", "ReportParameter");
            foreach (ReportParameter p in parameters)
            {
                if (!declared.Contains(p.Name))
                    throw new InvalidOperationException("An attempt was made to set a report parameter '" + p.Name + "' that is not defined in this report (" + ReportPath + ").");
                this.parameters.RemoveAll(x => x.Name == p.Name);
                this.parameters.Add(p);
            }
        }

        /// <summary>
        /// Empty in this stub, unlike the viewer's Refresh. Render reads the path, parameters and
        /// data sources afresh on every call anyway.
        /// </summary>
        public void Refresh()
        {
        }

        internal void Render(HtmlTextWriter writer)
        {
            // A viewer the page never gave a report (e.g. its Page_Load failed first) shows nothing.
            if (string.IsNullOrEmpty(ReportPath) && parameters.Count == 0 && DataSources.Count == 0)
                return;
            List<string> dataSets = DeclaredNames("DataSets", "DataSet");
            foreach (ReportDataSource ds in DataSources)
            {
                if (!dataSets.Contains(ds.Name))
                    throw new InvalidOperationException("The data source '" + ds.Name + "' is not a data set defined in this report (" + ReportPath + ").");
            }

            // The report processor lays out the .rdlc's report items; this stub ignores that
            // layout. It writes the parameters as one name/value table and each data source as a
            // plain table of all its columns and rows.
            writer.Write("<table>");
            foreach (ReportParameter p in parameters)
                writer.Write("<tr><th>" + HttpUtility.HtmlEncode(p.Name) + "</th><td>" + HttpUtility.HtmlEncode(p.Value) + "</td></tr>");
            writer.Write("</table>");

            foreach (ReportDataSource ds in DataSources)
            {
                writer.Write("<table><caption>" + HttpUtility.HtmlEncode(ds.Name) + "</caption><tr>");
                foreach (DataColumn column in ds.Value.Columns)
                    writer.Write("<th>" + HttpUtility.HtmlEncode(column.ColumnName) + "</th>");
                writer.Write("</tr>");
                foreach (DataRow row in ds.Value.Rows)
                {
                    writer.Write("<tr>");
                    foreach (DataColumn column in ds.Value.Columns)
                        writer.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(row[column])) + "</td>");
                    writer.Write("</tr>");
                }
                writer.Write("</table>");
            }
        }

        // Names of the items (ReportParameter or DataSet) declared in the .rdlc, matched by local name in any RDL namespace.
        private List<string> DeclaredNames(string listName, string itemName)
        {
            if (string.IsNullOrEmpty(ReportPath))
                throw new InvalidOperationException("The report definition has not been specified: LocalReport.ReportPath is empty.");
            if (!File.Exists(ReportPath))
                throw new FileNotFoundException("The report definition '" + ReportPath + "' does not exist.", ReportPath);
            XDocument rdlc = XDocument.Load(ReportPath);
            return rdlc.Descendants()
                .Where(e => e.Name.LocalName == itemName && e.Parent != null && e.Parent.Name.LocalName == listName)
                .Select(e => (string)e.Attribute("Name"))
                .ToList();
        }
    }
}
