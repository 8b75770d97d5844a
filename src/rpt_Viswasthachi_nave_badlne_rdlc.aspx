<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rpt_Viswasthachi_nave_badlne_rdlc.aspx.cs" Inherits="CalroMex.rpt_Viswasthachi_nave_badlne_rdlc" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>विश्वस्तांची नावे बदलणे - अर्ज</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="panelVarasAppln" runat="server">
            <rsweb:ReportViewer ID="rptVishwastha" runat="server" ProcessingMode="Local" />
        </asp:Panel>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" />
    </form>
</body>
</html>
