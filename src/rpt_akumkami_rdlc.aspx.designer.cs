namespace CalroMex
{
    public partial class rpt_akumkami_rdlc
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel panelVarasAppln;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptakume;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
