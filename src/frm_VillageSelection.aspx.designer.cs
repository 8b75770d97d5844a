namespace CalroMex
{
    public partial class frm_VillageSelection
    {
        protected global::System.Web.UI.UpdateProgress updProgress;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button newapln;
        protected global::System.Web.UI.WebControls.Button btnShowSubmitted;
        protected global::System.Web.UI.WebControls.Button btnShowDrafts;
        protected global::System.Web.UI.WebControls.Button btnShowReSubmitted;
        protected global::System.Web.UI.WebControls.Button btnRejectedAfter3Month;
        protected global::System.Web.UI.WebControls.Button Usermnl;
        protected global::System.Web.UI.WebControls.Button faqbtn;
        protected global::System.Web.UI.WebControls.Button lgtbtn;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblUsername;
        protected global::System.Web.UI.WebControls.Label lblFullname;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.Panel gavpnl;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblSelectDist;
        protected global::System.Web.UI.WebControls.DropDownList ddlDistrict;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblSelectTal;
        protected global::System.Web.UI.WebControls.DropDownList ddlTaluka;
        protected global::System.Web.UI.WebControls.DropDownList ddlVillage;
        protected global::System.Web.UI.WebControls.Panel bank;
        protected global::System.Web.UI.WebControls.DropDownList ddlMutname;
        protected global::System.Web.UI.WebControls.Button btnEkrar_3;
        protected global::System.Web.UI.WebControls.Button btnAddBoja_2;
        protected global::System.Web.UI.WebControls.Button btnRemoveBoja_7;
        protected global::System.Web.UI.WebControls.Button btnVras_5;
        protected global::System.Web.UI.WebControls.Button btnMayat_25;
        protected global::System.Web.UI.WebControls.Button btnApak_33;
        protected global::System.Web.UI.WebControls.Button btnAkume_28;
        protected global::System.Web.UI.WebControls.Button btnVish_55;
        protected global::System.Web.UI.WebControls.Button btnPersonalInfo_701;
        protected global::System.Web.UI.WebControls.Button btnGen_700;
        protected global::System.Web.UI.WebControls.Button btnVarasKul_71;
        protected global::System.Web.UI.WebControls.Button btnKulacheNavKamiKarne_704;
        protected global::System.Web.UI.WebControls.Panel PanelDashboardGrid;
        protected global::System.Web.UI.WebControls.Label lstlbl;
        protected global::System.Web.UI.WebControls.ListView lstViewDashboard;
        protected global::System.Web.UI.WebControls.Label lblusertotal;
        protected global::System.Web.UI.WebControls.Label lbluser;
    }
}
