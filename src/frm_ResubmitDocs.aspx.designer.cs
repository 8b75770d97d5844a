namespace CalroMex
{
    public partial class frm_ResubmitDocs
    {
        protected global::System.Web.UI.UpdateProgress updProgress;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager2;
        protected global::System.Web.UI.WebControls.LinkButton LinkHelp;
        protected global::AjaxControlToolkit.ModalPopupExtender MPEhelp;
        protected global::System.Web.UI.WebControls.Label lblDistrict;
        protected global::System.Web.UI.WebControls.Label lblTaluka;
        protected global::System.Web.UI.WebControls.Label lblVillage;
        protected global::System.Web.UI.WebControls.Label lblDistrict_mob;
        protected global::System.Web.UI.WebControls.Label lblTaluka_mob;
        protected global::System.Web.UI.WebControls.Label lblVillage_mob;
        protected global::System.Web.UI.WebControls.Label lblApplnId;
        protected global::System.Web.UI.WebControls.Label lblApplnType;
        protected global::System.Web.UI.WebControls.GridView gdvFiles;
        protected global::System.Web.UI.WebControls.Panel PanelEditDocs;
        protected global::System.Web.UI.UpdatePanel UdpEditDocs;
        protected global::System.Web.UI.WebControls.Label lblDocSelect;
        protected global::System.Web.UI.WebControls.DropDownList ddlDocSelect;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload;
        protected global::System.Web.UI.WebControls.Button btnUploadEdit;
        protected global::System.Web.UI.WebControls.GridView gdvFilesNew;
        protected global::System.Web.UI.WebControls.Button btnSaveDocs;
        protected global::System.Web.UI.WebControls.Button btnCancelDocs;
    }
}
