<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_Login.aspx.cs" Inherits="CalroMex.frm_Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Login</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label runat="server" AssociatedControlID="txtUsername" Text="User name" />
        <asp:TextBox ID="txtUsername" runat="server" />
        <asp:Label runat="server" AssociatedControlID="txtPassword" Text="Password" />
        <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
        <asp:Label ID="lblError" runat="server" />
    </form>
</body>
</html>
