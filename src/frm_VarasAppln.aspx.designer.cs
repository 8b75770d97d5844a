namespace CalroMex
{
    public partial class frm_VarasAppln
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel panelVarasAppln;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptVarasAppln;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
