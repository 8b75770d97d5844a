<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_print.aspx.cs" Inherits="CalroMex.frm_print" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>प्रिंट</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnGenerateReceipt" runat="server" Text="पोच पावती" OnClick="btnGenerateReceipt_Click" />
        <asp:Button ID="btnGenerateAppln" runat="server" Text="अर्ज प्रिंट" OnClick="btnGenerateAppln_Click" />
    </form>
</body>
</html>
