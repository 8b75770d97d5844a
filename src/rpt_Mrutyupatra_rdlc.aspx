<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rpt_Mrutyupatra_rdlc.aspx.cs" Inherits="CalroMex.rpt_Mrutyupatra_rdlc" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>अर्ज</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="panelMrutyupatraAppln" runat="server">
            <rsweb:ReportViewer ID="rptMrutyupatra" runat="server" Width="100%" />
        </asp:Panel>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" />
    </form>
</body>
</html>
