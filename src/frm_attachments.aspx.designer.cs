namespace CalroMex
{
    public partial class frm_attachments
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView gdvWarasNames;
    }
}
