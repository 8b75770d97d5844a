namespace CalroMex
{
    public partial class rpt_MaytacheNavKamiKarne_rdlc
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Panel panelMaytacheNavKamiKarneAppln;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::Microsoft.Reporting.WebForms.ReportViewer rptMayatacheNavKamiKarne;
    }
}
