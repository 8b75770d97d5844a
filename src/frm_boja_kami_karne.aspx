<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_boja_kami_karne.aspx.cs" Inherits="CalroMex.frm_boja_kami_karne" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>बोजा कमी करणे</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:HiddenField ID="hfbtnsave" runat="server" />
        <asp:LinkButton ID="LinkHelp" runat="server" Text="मदत" />
        <asp:Panel ID="help" runat="server">बोजा कमी करणे: अर्जदार, बोजा दाखल झालेला फेरफार क्रमांक व सर्वे, बँकेचा तपशील, कागदपत्रे (.pdf) आणि ओ.टी.पी.</asp:Panel>
        <ajaxToolkit:ModalPopupExtender ID="MPEhelp" runat="server" TargetControlID="LinkHelp" PopupControlID="help" />
        <p>
            जिल्हा <asp:Label ID="lblDistrict" runat="server" /><asp:Label ID="lblDistrict_mob" runat="server" />
            तालुका <asp:Label ID="lblTaluka" runat="server" /><asp:Label ID="lblTaluka_mob" runat="server" />
            गाव <asp:Label ID="lblVillage" runat="server" /><asp:Label ID="lblVillage_mob" runat="server" />
            अर्ज क्रमांक <span id="pdeApplnId"></span>
        </p>

        <div class="pde-tab" id="tab1">
            <asp:Label ID="Label2" runat="server" Text="अर्जदाराचे नाव" />
            <asp:TextBox ID="txtApplicantFName" runat="server" placeholder="नाव" />
            <asp:TextBox ID="txtApplicantMName" runat="server" placeholder="वडिलांचे / पतीचे नाव" />
            <asp:TextBox ID="txtApplicantLName" runat="server" placeholder="आडनाव" />
            <asp:TextBox ID="txtApplicantTName" runat="server" placeholder="टोपण नाव" />
            <br />
            <asp:Label ID="Label1" runat="server" Text="Applicant name (English)" />
            <asp:TextBox ID="txtApplicantFName_en" runat="server" placeholder="First name" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtApplicantFName_en" ErrorMessage="First name (English) is required" Display="Dynamic" Text="*" />
            <asp:TextBox ID="txtApplicantMName_en" runat="server" placeholder="Middle name" />
            <asp:TextBox ID="txtApplicantLName_en" runat="server" placeholder="Last name" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtApplicantLName_en" ErrorMessage="Last name (English) is required" Display="Dynamic" Text="*" />
            <asp:TextBox ID="txtApplicantTName_en" runat="server" placeholder="Alias" />
            <br />
            ई-मेल <asp:TextBox ID="txtApplicantEmail_ID" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtApplicantEmail_ID" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="ई-मेल चुकीचा आहे" Display="Dynamic" Text="*" />
            <asp:Label ID="Label6" runat="server" Text="मोबाईल क्रमांक" />
            <asp:TextBox ID="txtMobileNo" runat="server" MaxLength="10" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtMobileNo" ValidationExpression="^[6-9]\d{9}$" ErrorMessage="मोबाईल क्रमांक १० अंकी असावा" Display="Dynamic" Text="*" />
            अर्जाचा दिनांक <asp:TextBox ID="txtApplicationDate" runat="server" ReadOnly="true" />
            <asp:Button ID="btnBasics" runat="server" Text="जतन करा व पुढे" OnClick="btnBasics_Click" />
        </div>

        <div class="pde-tab" id="tab2">
            <asp:Label ID="Label7" runat="server" Text="बोजा दाखल झालेला फेरफार क्रमांक" />
            <asp:TextBox ID="txtKhatedarName" runat="server" />
            <asp:Button ID="btnSearchKhatedar" runat="server" Text="शोधा" OnClick="btnSearchKhatedar_Click" />
            <asp:Panel ID="PanelAvailableSurvey" runat="server" Visible="false">
                <asp:Label ID="lblAvailableSurvey" runat="server" Text="बोजा असलेले सर्वे क्रमांक" />
                <asp:GridView ID="gdvAvailableSurvey" runat="server" AutoGenerateColumns="true">
                    <Columns>
                        <asp:TemplateField>
                            <HeaderTemplate><asp:CheckBox ID="chkBoxSelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll_CheckedChanged" /></HeaderTemplate>
                            <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" OnCheckedChanged="chkBoxSelect_CheckedChanged" /></ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
                <asp:Button ID="btnAddKhataNo" runat="server" Text="समाविष्ट करा" OnClick="btnAddKhataNo_Click" />
            </asp:Panel>
            <asp:Panel ID="PanelSelectedSurvey" runat="server" Visible="false">
                <asp:Label ID="lblSelectedSurvey" runat="server" Text="निवडलेले सर्वे क्रमांक" />
                <asp:GridView ID="gdvSelectedSurvey" runat="server" AutoGenerateColumns="true" />
            </asp:Panel>
            <asp:Button ID="btnSurvey" runat="server" Text="सर्वे जतन करा" OnClick="btnSurvey_Click" />
            <hr />
            <asp:Label ID="Label8" runat="server" Text="बँक / कर्जाचा तपशील" />
            कर्ज दिनांक <asp:TextBox ID="txtLoanDate" runat="server" placeholder="dd/MM/yyyy" />
            बँकेचे नाव <asp:TextBox ID="txtBankName" runat="server" />
            जावक क्रमांक <asp:TextBox ID="txtJavakNo" runat="server" />
            कर्जाची रक्कम <asp:TextBox ID="txtLoanAmount" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtLoanAmount" ValidationExpression="^\d+(\.\d{1,2})?$" ErrorMessage="रक्कम अंकात लिहा" Display="Dynamic" Text="*" />
            तपशील <asp:TextBox ID="txtLoanDeal" runat="server" TextMode="MultiLine" />
            <asp:Button ID="btnBank" runat="server" Text="जतन करा व पुढे" OnClick="btnBank_Click" />
        </div>

        <div class="pde-tab" id="tab3">
            <asp:Panel ID="PanelUploadDocs" runat="server">
                <asp:Label ID="lblfileinfo" runat="server" Text="फक्त .pdf फाइल" />
                <br /><asp:Label ID="lblh2" runat="server" Text="बँकेचे ना हरकत प्रमाणपत्र" />
                <asp:FileUpload ID="FileUpload2" runat="server" />
                <asp:Label ID="StatusLabel2" runat="server" />
                <br /><asp:Label ID="lblh3" runat="server" Text="ओळखपत्र" />
                <asp:FileUpload ID="FileUpload3" runat="server" />
                <asp:Label ID="StatusLabel3" runat="server" />
                <br /><asp:Button ID="fileUpload" runat="server" Text="अपलोड करा" OnClick="fileUpload_Click" />
            </asp:Panel>
            <asp:Panel ID="PanelEditDocs" runat="server" Visible="false">
                <asp:Label ID="Label3" runat="server" Text="अपलोड केलेली कागदपत्रे" />
                <asp:Label ID="lblDocSelect" runat="server" Text="कागदपत्र निवडा" />
                <asp:DropDownList ID="ddlDocSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocSelect_SelectedIndexChanged" />
                <asp:FileUpload ID="reUploadFile" runat="server" />
                <asp:Button ID="btnUploadEdit" runat="server" Text="अपलोड करा" OnClick="btnUploadEdit_Click" />
                <asp:GridView ID="gdvFiles" runat="server" AutoGenerateColumns="false" OnRowCommand="gdvFiles_RowCommand" OnRowDataBound="gdvFiles_RowDataBound" OnSelectedIndexChanged="gdvFiles_SelectedIndexChanged">
                    <Columns>
                        <asp:ButtonField CommandName="Select" Text="पहा" />
                        <asp:ButtonField CommandName="Delete" Text="काढा" />
                        <asp:TemplateField>
                            <ItemTemplate><asp:FileUpload ID="gdvFileUpload" runat="server" /><asp:Button runat="server" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' Text="अपलोड" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                        <asp:BoundField DataField="filepath" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Panel ID="PanelAgree" runat="server" Visible="false">
                <asp:Label ID="Label5" runat="server" Text="घोषणापत्र" />
                <asp:Label ID="lblDeclaration" runat="server" Text="मी घोषित करतो की अर्जात दिलेली माहिती खरी आहे." />
                <asp:RadioButton ID="iagree" runat="server" GroupName="agree" Text="सहमत आहे" AutoPostBack="true" OnCheckedChanged="iagree_CheckedChanged" />
                <asp:RadioButton ID="disagree" runat="server" GroupName="agree" Text="सहमत नाही" />
                <asp:Panel ID="PanelVerify" runat="server" Visible="false">
                    <asp:LinkButton ID="lnkGetOTP" runat="server" Text="ओ.टी.पी. पाठवा" OnClick="lnkGetOTP_Click" />
                    <asp:Label ID="LblOtp" runat="server" Text="ओ.टी.पी." Visible="false" />
                    <asp:TextBox ID="varifyotp" runat="server" Visible="false" />
                    <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" Visible="false" OnClick="btnpreview_Click" />
                    <asp:Button ID="btnFinalSubmit" runat="server" Text="अर्ज सादर करा" Visible="false" OnClick="btnFinalSubmit_Click" />
                </asp:Panel>
            </asp:Panel>
        </div>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    </form>
</body>
</html>
