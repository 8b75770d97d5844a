<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_ViewApplication.aspx.cs" Inherits="CalroMex.frm_ViewApplication" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>अर्ज</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
