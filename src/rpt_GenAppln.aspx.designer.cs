namespace CalroMex
{
    public partial class rpt_GenAppln
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Panel panelRptGenAppln;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptGenAppln;
    }
}
