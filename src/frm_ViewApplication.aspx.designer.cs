namespace CalroMex
{
    public partial class frm_ViewApplication
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
