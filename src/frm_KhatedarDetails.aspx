<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_khatedardetails.aspx.cs" Inherits="CalroMex.frm_KhatedarDetails" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>खातेदार सविस्तर माहिती</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:UpdateProgress ID="updProgress" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:HiddenField ID="hfbtnsave" runat="server" />
        <p>
            जिल्हा <asp:Label ID="lblDistrict" runat="server" />
            तालुका <asp:Label ID="lblTaluka" runat="server" />
            गाव <asp:Label ID="lblVillage" runat="server" />
            अर्ज क्रमांक <span id="pdeApplnId"></span>
        </p>
        <asp:ScriptManager ID="ScriptManager2" runat="server" />

        <div class="pde-tab" id="tab1">
            खाता क्रमांक / खातेदाराचे नाव <asp:TextBox ID="txtNavaneshodha" runat="server" />
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:Button ID="BtnSearchKhatedar" runat="server" Text="शोधा" OnClick="BtnSearchKhatedar_Click" />
                    <asp:DropDownList ID="ddlKhatedar" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlKhatedar_SelectedIndexChanged" />
                    <asp:Label ID="lblKhatedarName" runat="server" Visible="false" />
                    <br />
                    <asp:Label ID="Label1" runat="server" Text="रहिवासी स्थिती" />
                    <asp:DropDownList ID="ddlRahiwashi" runat="server">
                        <asp:ListItem Text="रहिवासी" />
                        <asp:ListItem Text="अनिवासी" />
                    </asp:DropDownList>
                    <br />
                    <asp:Label ID="Label9" runat="server" Text="पिनकोड" />
                    <asp:TextBox ID="txtPincode" runat="server" MaxLength="6" AutoPostBack="true" OnTextChanged="txtPincode_TextChanged" />
                    राज्य <asp:TextBox ID="txtStateWaras" runat="server" />
                    जिल्हा <asp:TextBox ID="txtDistWaras" runat="server" />
                    <asp:Label ID="Label10" runat="server" Text="पोस्ट ऑफिस" />
                    <asp:DropDownList ID="ddlTalWaras" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
            मोबाईल क्रमांक <asp:TextBox ID="txtApplicantMob" runat="server" MaxLength="10" />
            <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="txtApplicantMob" FilterType="Numbers" />
            <br />
            <asp:Label ID="Label19" runat="server" Text="तालुका" />
            <asp:TextBox ID="txtTalWaras" runat="server" />
            <asp:Label ID="Label11" runat="server" Text="गाव" />
            <asp:TextBox ID="txtVillgWaras" runat="server" />
            <br />
            <asp:Label ID="Label12" runat="server" Text="पत्ता" />
            <asp:TextBox ID="txtAddressline1" runat="server" />
            <asp:TextBox ID="txtAddressline2" runat="server" />
            <br />
            पर्यायी मोबाईल क्रमांक <asp:TextBox ID="txtApplicantMob2" runat="server" MaxLength="10" />
            <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtApplicantMob2" FilterType="Numbers" />
            <asp:Label ID="Label2" runat="server" Text="ई-मेल" />
            <asp:TextBox ID="txtApplicantEmail" runat="server" />
            <br />
            <asp:Button ID="btnNext1" runat="server" Text="जतन करा व पुढे" OnClick="btnNext1_Click" />
        </div>

        <div class="pde-tab" id="tab2">
            <asp:Label ID="lblfileinfo" runat="server" Text="फक्त .pdf फाइल" />
            <asp:Panel ID="PanelUploadDocs" runat="server">
                <p><asp:Label ID="lblDoc1" runat="server" Text="ओळखपत्र" />
                    <asp:DropDownList ID="ddlDocProofList" runat="server" />
                    <asp:FileUpload ID="FileUpload1" runat="server" />
                    <asp:Label ID="StatusLabel1" runat="server" Visible="false" /></p>
                <p><asp:Label ID="lblDoc2" runat="server" Text="रहिवासी पुरावा" />
                    <asp:DropDownList ID="ddlDocProofList1" runat="server" />
                    <asp:FileUpload ID="FileUpload2" runat="server" />
                    <asp:Label ID="StatusLabel2" runat="server" Visible="false" /></p>
                <asp:Button ID="btnUpload" runat="server" Text="अपलोड करा" OnClick="btnUpload_Click" />
            </asp:Panel>
            <asp:Panel ID="EditPanel" runat="server" Visible="false">
                <asp:UpdatePanel ID="UpdateEditPanel" runat="server">
                    <Triggers>
                        <asp:PostBackTrigger ControlID="BtnUploadEdit" />
                        <asp:PostBackTrigger ControlID="gdvEditFiles" />
                    </Triggers>
                    <ContentTemplate>
                        <asp:Label ID="LblFileSelect" runat="server" Text="कागदपत्र" />
                        <asp:DropDownList ID="DdlFileSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DdlFileSelect_SelectedIndexChanged" />
                        <asp:FileUpload ID="FileUpload" runat="server" />
                        <asp:Button ID="BtnUploadEdit" runat="server" Text="यादी ताजी करा" OnClick="BtnUploadEdit_Click" />
                        <asp:GridView ID="gdvEditFiles" runat="server" AutoGenerateColumns="false" OnRowCommand="gdvEditFiles_RowCommand" OnRowDataBound="gdvEditFiles_RowDataBound">
                            <Columns>
                                <asp:ButtonField CommandName="Select" Text="पहा" />
                                <asp:TemplateField>
                                    <ItemTemplate>
                                        <asp:FileUpload ID="GridviewFileUpload" runat="server" />
                                        <asp:Button runat="server" Text="अपलोड करा" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="filepath" />
                                <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                                <asp:BoundField DataField="file" />
                                <asp:ButtonField CommandName="Delete" Text="काढा" />
                            </Columns>
                        </asp:GridView>
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:Panel>
            <hr />
            <asp:Label ID="Label5" runat="server" Text="घोषणापत्र" />
            <asp:Label ID="lblDeclaration" runat="server" Text="मी घोषित करतो/करते की वरील माहिती खरी आहे." />
            <asp:UpdatePanel ID="updpSave" runat="server">
                <ContentTemplate>
                    <asp:RadioButton ID="chkBoxAccept" runat="server" GroupName="declaration" Text="मान्य" Enabled="false" />
                    <asp:RadioButton ID="chkBoxReject" runat="server" GroupName="declaration" Text="अमान्य" Enabled="false" />
                    <br />
                    <asp:LinkButton ID="lnkGetOTP" runat="server" Text="ओ.टी.पी. पाठवा" OnClick="lnkGetOTP_Click" />
                    <asp:Label ID="lblTxtOtp" runat="server" Text="ओ.टी.पी." style="display: none" />
                    <asp:TextBox ID="txtOTP" runat="server" MaxLength="6" style="display: none" />
                    <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" Visible="false" OnClick="btnpreview_Click" />
                    <asp:Button ID="btnSaveKhatedar" runat="server" Text="अर्ज सादर करा" Visible="false" OnClick="btnSaveKhatedar_Click" />
                    <asp:Button ID="btnCancelKhatedar" runat="server" Text="रद्द करा" Visible="false" OnClick="btnCancelKhatedar_Click" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </form>
</body>
</html>
