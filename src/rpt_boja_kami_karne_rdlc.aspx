<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rpt_boja_kami_karne_rdlc.aspx.cs" Inherits="CalroMex.rpt_boja_kami_karne_rdlc" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>बोजा कमी करणे - अर्ज</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="panelVarasAppln" runat="server">
            <asp:ScriptManager ID="ScriptManager1" runat="server" />
            <rsweb:ReportViewer ID="rptBoja" runat="server" ProcessingMode="Local" />
        </asp:Panel>
    </form>
</body>
</html>
