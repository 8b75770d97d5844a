namespace CalroMex
{
    public partial class frm_unAuthorizedAccess
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton lnkLogIn;
    }
}
