namespace CalroMex
{
    public partial class frm_OBBELIA
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblLanguage;

        protected global::System.Web.UI.WebControls.DropDownList ddlLanguage;

        protected global::System.Web.UI.WebControls.Panel PanelDashboardGrid;

        protected global::System.Web.UI.WebControls.GridView gdvDashboard;

        protected global::System.Web.UI.WebControls.TextBox txtUsername;

        protected global::System.Web.UI.WebControls.TextBox txtRole;

        protected global::System.Web.UI.WebControls.Button btnLrpde;
    }
}
