<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_Gahankhat.aspx.cs" Inherits="CalroMex.frm_Gahankhat" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>गहाण खत</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager2" runat="server" />
        <p>जिल्हा <asp:Label ID="lblDistrict" runat="server" /> तालुका <asp:Label ID="lblTaluka" runat="server" /> गाव <asp:Label ID="lblVillage" runat="server" /></p>
        <p>अर्जदाराचे नाव <asp:TextBox ID="txtApplicantName" runat="server" />
            <asp:TextBox ID="TextBox7" runat="server" />
            <asp:TextBox ID="TextBox8" runat="server" />
            <asp:TextBox ID="TextBox9" runat="server" />
            <asp:TextBox ID="TextBox10" runat="server" />
            <asp:TextBox ID="TextBox11" runat="server" />
            अर्ज दिनांक <asp:TextBox ID="txtAplnDate" runat="server" /></p>
        <p>खातेदाराचे नाव <asp:TextBox ID="txtNavaneshodha" runat="server" />
            <asp:Button ID="BtnSearchKhatedar" runat="server" Text="शोधा" OnClick="BtnSearchKhatedar_Click" />
            <asp:DropDownList ID="ddlKhatedar" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddlKhatedar_SelectedIndexChanged" />
            <asp:Label ID="lblKhatedarName" runat="server" Visible="false" /></p>
        <asp:Panel ID="PanelgdvKhatedarNos" runat="server" Visible="false">
            खाते क्रमांक
            <asp:GridView ID="gdvKhatedarNos" runat="server">
                <Columns>
                    <asp:TemplateField>
                        <HeaderTemplate><asp:CheckBox ID="chkBoxSelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll_CheckedChanged" /></HeaderTemplate>
                        <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelect_CheckedChanged" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </asp:Panel>
        <asp:Panel ID="PanelgdvKhatedarPin" runat="server" Visible="false">
            सर्व्हे नंबर
            <asp:GridView ID="gdvKhatedarPin" runat="server">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" OnCheckedChanged="chkBoxSelect_CheckedChanged1" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </asp:Panel>
        <asp:Button ID="btnAddSurvey" runat="server" Text="सर्व्हे नंबर जोडा" OnClick="btnAddSurvey_Click" />
        <asp:Panel ID="PanelgdvSelectedPins" runat="server" Visible="false">
            निवडलेले सर्व्हे नंबर
            <asp:GridView ID="gdvSelectedPins" runat="server" />
        </asp:Panel>
        <p>दिनांक <asp:TextBox ID="txtBojaDate" runat="server" />
            बँकेचे नाव <asp:TextBox ID="txtBankName" runat="server" />
            क्षेत्र <asp:TextBox ID="txtIkrarArea" runat="server" />
            रक्कम <asp:TextBox ID="txtAmount" runat="server" />
            जावक क्रमांक <asp:TextBox ID="txtOurwardNo" runat="server" />
            बँकेचा पत्ता <asp:TextBox ID="txtBankAddress" runat="server" TextMode="MultiLine" /></p>
        <p><asp:TextBox ID="TextBox4" runat="server" />
            <asp:TextBox ID="TextBox1" runat="server" />
            <asp:TextBox ID="TextBox2" runat="server" /></p>
        <p>कागदपत्र (.pdf) <asp:FileUpload ID="phtUpload" runat="server" /> <asp:Label ID="StatusLabel1" runat="server" /></p>
        <p><asp:FileUpload ID="FileUpload2" runat="server" /> <asp:Label ID="Label1" runat="server" /></p>
        <p><asp:FileUpload ID="FileUpload5" runat="server" /> <asp:Label ID="Label4" runat="server" /></p>
        <p><asp:CheckBox ID="chkBoxAccept" runat="server" Text="मी घोषित करतो/करते की वरील माहिती खरी आहे." />
            <asp:Button ID="Button1" runat="server" Text="अपलोड करा" OnClick="btnUpload_Click" /></p>
        <asp:Button ID="btnSaveIkrar" runat="server" Text="साठवा" OnClick="btnSaveIkrar_Click" />
        <asp:Button ID="btnGenerateReceipt" runat="server" Text="पोच पावती" OnClick="btnGenerateReceipt_Click" />
        <asp:Button ID="btnGenerateAppln" runat="server" Text="अर्ज प्रिंट" OnClick="btnGenerateAppln_Click" />
    </form>
</body>
</html>
