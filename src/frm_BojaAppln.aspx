<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_BojaAppln.aspx.cs" Inherits="CalroMex.frm_BojaAppln" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>बोजा अर्ज</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="panelVarasAppln" runat="server">
            <rsweb:ReportViewer ID="rptBojaAppln" runat="server" />
        </asp:Panel>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" />
    </form>
</body>
</html>
