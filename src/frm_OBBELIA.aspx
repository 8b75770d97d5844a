<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_OBBELIA.aspx.cs" Inherits="CalroMex.frm_OBBELIA" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>PDE</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblLanguage" runat="server" AssociatedControlID="ddlLanguage" Text="Language" />
        <asp:DropDownList ID="ddlLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLanguage_SelectedIndexChanged">
            <asp:ListItem Value="en-US" Text="English" />
            <asp:ListItem Value="mr-IN" Text="मराठी" />
        </asp:DropDownList>
        <asp:TextBox ID="txtUsername" runat="server" />
        <asp:TextBox ID="txtRole" runat="server" />
        <asp:Button ID="btnLrpde" runat="server" Text="PDE" OnClick="btnLrpde_Click" />
        <asp:Panel ID="PanelDashboardGrid" runat="server">
            <asp:GridView ID="gdvDashboard" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
