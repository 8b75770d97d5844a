<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rpt_apk_shere_kami_karne_rdlc.aspx.cs" Inherits="CalroMex.rpt_apk_shere_kami_karne_rdlc" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>अ.पा.क. शेरा कमी करणे अर्ज</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="panelVarasAppln" runat="server">
            <rsweb:ReportViewer ID="rptApak" runat="server" Width="100%" />
        </asp:Panel>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" />
    </form>
</body>
</html>
