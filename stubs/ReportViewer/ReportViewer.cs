// Stand-in for the report viewer web control (local .rdlc mode): renders the report's parameters and data as plain HTML tables.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportViewer : WebControl
    {
        public ReportViewer() : base(HtmlTextWriterTag.Div)
        {
            LocalReport = new LocalReport();
        }

        public ProcessingMode ProcessingMode { get; set; }

        public LocalReport LocalReport { get; private set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            LocalReport.Render(writer);
        }
    }
}
