<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rpt_MaytacheNavKamiKarne.aspx.cs" Inherits="CalroMex.rpt_MaytacheNavKamiKarne_rdlc" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>अर्ज</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="panelMaytacheNavKamiKarneAppln" runat="server">
            <rsweb:ReportViewer ID="rptMayatacheNavKamiKarne" runat="server" Width="100%" />
        </asp:Panel>
    </form>
</body>
</html>
