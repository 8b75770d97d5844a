<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rpt_GenAppln.aspx.cs" Inherits="CalroMex.rpt_GenAppln" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>सामान्य अर्ज</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="panelRptGenAppln" runat="server">
            <rsweb:ReportViewer ID="rptGenAppln" runat="server" ProcessingMode="Local" />
        </asp:Panel>
    </form>
</body>
</html>
