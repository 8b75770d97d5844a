namespace CalroMex
{
    public partial class rptChkStatus
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
