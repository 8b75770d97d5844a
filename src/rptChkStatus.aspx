<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rptChkStatus.aspx.cs" Inherits="CalroMex.rptChkStatus" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>अर्जाची स्थिती</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
