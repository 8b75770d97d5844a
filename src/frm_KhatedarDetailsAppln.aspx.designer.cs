namespace CalroMex
{
    public partial class frm_KhatedarDetailsAppln
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel panelIkrarAppln;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptKhatedarDetailsAppln;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
