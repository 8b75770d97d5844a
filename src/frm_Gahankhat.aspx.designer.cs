namespace CalroMex
{
    public partial class frm_Gahankhat
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblDistrict;
        protected global::System.Web.UI.WebControls.Label lblTaluka;
        protected global::System.Web.UI.WebControls.Label lblVillage;
        protected global::System.Web.UI.WebControls.TextBox txtApplicantName;
        protected global::System.Web.UI.WebControls.TextBox TextBox7;
        protected global::System.Web.UI.WebControls.TextBox TextBox8;
        protected global::System.Web.UI.WebControls.TextBox TextBox9;
        protected global::System.Web.UI.WebControls.TextBox TextBox10;
        protected global::System.Web.UI.WebControls.TextBox TextBox11;
        protected global::System.Web.UI.WebControls.TextBox txtAplnDate;
        protected global::System.Web.UI.ScriptManager ScriptManager2;
        protected global::System.Web.UI.WebControls.TextBox txtNavaneshodha;
        protected global::System.Web.UI.WebControls.Button BtnSearchKhatedar;
        protected global::System.Web.UI.WebControls.DropDownList ddlKhatedar;
        protected global::System.Web.UI.WebControls.Label lblKhatedarName;
        protected global::System.Web.UI.WebControls.Panel PanelgdvKhatedarNos;
        protected global::System.Web.UI.WebControls.GridView gdvKhatedarNos;
        protected global::System.Web.UI.WebControls.Panel PanelgdvKhatedarPin;
        protected global::System.Web.UI.WebControls.GridView gdvKhatedarPin;
        protected global::System.Web.UI.WebControls.Button btnAddSurvey;
        protected global::System.Web.UI.WebControls.Panel PanelgdvSelectedPins;
        protected global::System.Web.UI.WebControls.GridView gdvSelectedPins;
        protected global::System.Web.UI.WebControls.TextBox txtBojaDate;
        protected global::System.Web.UI.WebControls.TextBox txtBankName;
        protected global::System.Web.UI.WebControls.TextBox txtIkrarArea;
        protected global::System.Web.UI.WebControls.TextBox txtAmount;
        protected global::System.Web.UI.WebControls.TextBox txtOurwardNo;
        protected global::System.Web.UI.WebControls.TextBox txtBankAddress;
        protected global::System.Web.UI.WebControls.TextBox TextBox4;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        protected global::System.Web.UI.WebControls.FileUpload phtUpload;
        protected global::System.Web.UI.WebControls.Label StatusLabel1;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload5;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.CheckBox chkBoxAccept;
        protected global::System.Web.UI.WebControls.Button btnSaveIkrar;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button btnGenerateReceipt;
        protected global::System.Web.UI.WebControls.Button btnGenerateAppln;
    }
}
