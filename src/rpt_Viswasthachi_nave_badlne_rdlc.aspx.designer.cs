namespace CalroMex
{
    public partial class rpt_Viswasthachi_nave_badlne_rdlc
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel panelVarasAppln;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptVishwastha;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
