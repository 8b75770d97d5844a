<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Sendsms.aspx.cs" Inherits="CalroMex.Sendsms" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>SMS</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnSend" runat="server" Text="Send" OnClick="btnSend_Click" />
        <asp:Label ID="lblError" runat="server" />
    </form>
</body>
</html>
