<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_unAuthorizedAccess.aspx.cs" Inherits="CalroMex.frm_unAuthorizedAccess" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Unauthorized access</title></head>
<body>
    <form id="form1" runat="server">
        <p>Unauthorized access or session expired.</p>
        <asp:LinkButton ID="lnkLogIn" runat="server" Text="Log in" OnClick="lnkLogIn_Click" />
    </form>
</body>
</html>
