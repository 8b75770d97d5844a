namespace CalroMex
{
    public partial class frm_BojaAppln
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel panelVarasAppln;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptBojaAppln;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
