namespace CalroMex
{
    public partial class frm_print
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnGenerateReceipt;
        protected global::System.Web.UI.WebControls.Button btnGenerateAppln;
    }
}
