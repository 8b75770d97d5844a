<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_KhatedarDetailsAppln.aspx.cs" Inherits="CalroMex.frm_KhatedarDetailsAppln" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>खातेदार सविस्तर माहिती - अर्ज</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="panelIkrarAppln" runat="server">
            <rsweb:ReportViewer ID="rptKhatedarDetailsAppln" runat="server" ProcessingMode="Local" />
        </asp:Panel>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" />
    </form>
</body>
</html>
