<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_attachments.aspx.cs" Inherits="CalroMex.frm_attachments" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>अपलोडेड कागदपत्रे</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gdvWarasNames" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="gdvWarasNames_SelectedIndexChanged">
            <Columns>
                <asp:ButtonField CommandName="Select" Text="पहा" />
                <asp:BoundField DataField="filename" HeaderText="अपलोडेड फाईलचे नाव" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
