namespace CalroMex
{
    public partial class frm_Receipt
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel panelReceipt;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptReceipt;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
