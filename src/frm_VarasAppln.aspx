<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_VarasAppln.aspx.cs" Inherits="CalroMex.frm_VarasAppln" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>वारस अर्ज</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="panelVarasAppln" runat="server">
            <rsweb:ReportViewer ID="rptVarasAppln" runat="server" Width="100%" />
        </asp:Panel>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" />
    </form>
</body>
</html>
