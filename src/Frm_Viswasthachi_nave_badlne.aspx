<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Frm_Viswasthachi_nave_badlne.aspx.cs" Inherits="CalroMex.Frm_Viswasthachi_nave_badlne" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>विश्वस्तांची नावे बदलणे</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:HiddenField ID="hfbtnsave" runat="server" />
        <p>
            विश्वस्तांची नावे बदलणे, अर्ज क्रमांक: <span id="pdeApplnId"></span>
            <asp:LinkButton ID="LinkHelp" runat="server" Text="मदत" CausesValidation="false" OnClientClick="document.getElementById('pnlHelp').style.display='block';return false;" />
        </p>
        <asp:Panel ID="pnlHelp" runat="server">
            अर्जदाराची माहिती, खातेदार व आदेश, नवीन विश्वस्त, कागदपत्रे आणि OTP ने अर्ज सादर करा.
        </asp:Panel>
        <ajaxToolkit:ModalPopupExtender ID="MPEhelp" runat="server" TargetControlID="LinkHelp" PopupControlID="pnlHelp" />
        <p>
            जिल्हा: <asp:Label ID="lblDistrict" runat="server" />
            तालुका: <asp:Label ID="lblTaluka" runat="server" />
            गाव: <asp:Label ID="lblVillage" runat="server" />
        </p>
        <p>
            <a href="javascript:pdeShowTab('tab1')">अर्जदार</a> |
            <a href="javascript:pdeShowTab('tab2')">खातेदार व विश्वस्त</a> |
            <a href="javascript:pdeShowTab('tab3')">कागदपत्रे दुरुस्ती</a> |
            <a href="javascript:pdeShowTab('tab4')">कागदपत्रे व सादर करा</a>
        </p>

        <div class="pde-tab" id="tab1">
            <p>
                <asp:Label ID="Label10" runat="server" Text="अर्जदाराचे नाव (मराठी)" />
                <asp:TextBox ID="txtApplicantFName" runat="server" placeholder="नाव" />
                <asp:TextBox ID="txtApplicantMName" runat="server" placeholder="वडिलांचे/पतीचे नाव" />
                <asp:TextBox ID="txtApplicantLName" runat="server" placeholder="आडनाव" />
                <asp:TextBox ID="txtApplicantTName" runat="server" placeholder="टोपण नाव" />
            </p>
            <p>
                <asp:Label ID="Label9" runat="server" Text="अर्जदाराचे नाव (इंग्रजी)" />
                <asp:TextBox ID="txtApplicantFName_en" runat="server" placeholder="First name" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtApplicantFName_en" ErrorMessage="अर्जदाराचे नाव (इंग्रजी) आवश्यक आहे" Text="*" />
                <asp:TextBox ID="txtApplicantMName_en" runat="server" placeholder="Middle name" />
                <asp:TextBox ID="txtApplicantLName_en" runat="server" placeholder="Last name" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtApplicantLName_en" ErrorMessage="अर्जदाराचे आडनाव (इंग्रजी) आवश्यक आहे" Text="*" />
                <asp:TextBox ID="txtApplicantTName_en" runat="server" placeholder="Nick name" />
            </p>
            <p>
                ई-मेल <asp:TextBox ID="txtApplicantEmail_ID" runat="server" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtApplicantEmail_ID" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="ई-मेल चुकीचा आहे" Text="*" />
                <asp:Label ID="Label8" runat="server" Text="मोबाईल क्रमांक" />
                <asp:TextBox ID="txtMobileNo" runat="server" MaxLength="10" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtMobileNo" ValidationExpression="[0-9]{10}" ErrorMessage="मोबाईल क्रमांक 10 अंकी असावा" Text="*" />
                अर्ज दिनांक <asp:TextBox ID="txtApplicationDate" runat="server" ReadOnly="true" />
            </p>
            <asp:Button ID="btnBasics" runat="server" Text="जतन करा व पुढे" OnClick="btnBasics_Click" />
        </div>

        <div class="pde-tab" id="tab2">
            <p>
                खातेदार (विश्वस्त संस्था) नाव किंवा खाता क्रमांक
                <asp:TextBox ID="txtVisvastaKhatedarName" runat="server" />
                <asp:Button ID="BtnSearchKhatedar" runat="server" Text="शोधा" OnClick="btnSearchKhatedar_Click" />
                <asp:DropDownList ID="ddlKhatedar" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlKhatedar_SelectedIndexChanged" />
                <asp:Label ID="lblKhatedarName" runat="server" Visible="false" />
            </p>
            <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                <ContentTemplate>
                    <asp:Label ID="lblKhatedarNameSuevey" runat="server" Text="खाता क्रमांक निवडा" Visible="false" />
                    <asp:Panel ID="PanelgdvKhatedaNo" runat="server" Visible="false">
                        <asp:GridView ID="gdvKhataNo" runat="server">
                            <Columns>
                                <asp:TemplateField>
                                    <HeaderTemplate>
                                        <asp:CheckBox ID="chkBoxSelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll_CheckedChanged" />
                                    </HeaderTemplate>
                                    <ItemTemplate>
                                        <asp:CheckBox ID="chkBoxSelect" runat="server" />
                                    </ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                        <asp:Button ID="btnAddKhataNo" runat="server" Text="खाता जोडा" OnClick="btnAddKhataNo_Click" />
                    </asp:Panel>
                    <asp:Label ID="lblSelectedSurvey" runat="server" Text="निवडलेले खाते" Visible="false" />
                    <asp:Panel ID="PanelgdvSelectedKhataNo" runat="server" Visible="false">
                        <asp:GridView ID="gdvSelectedKhataNo" runat="server" />
                    </asp:Panel>
                </ContentTemplate>
            </asp:UpdatePanel>
            <p>
                खातेदार विश्वस्त म्हणून कायम आहे का?
                <asp:RadioButton ID="rbYes" runat="server" GroupName="khatedar" Text="होय" AutoPostBack="true" OnCheckedChanged="rbYes_CheckedChanged" />
                <asp:RadioButton ID="rbNo" runat="server" GroupName="khatedar" Text="नाही" Checked="true" AutoPostBack="true" OnCheckedChanged="rbNo_CheckedChanged" />
            </p>
            <p>
                <asp:Label ID="Label11" runat="server" Text="आदेश क्रमांक" />
                <asp:TextBox ID="txtAadeshNo" runat="server" />
                <asp:Label ID="Label12" runat="server" Text="आदेश दिनांक (dd/MM/yyyy)" />
                <asp:TextBox ID="txtAadeshDate" runat="server" />
                <asp:Button ID="btnSurvey" runat="server" Text="माहिती साठवा" OnClick="btnSurvey_Click" />
            </p>
            <p>
                <asp:Label ID="Labe" runat="server" Text="विश्वस्ताचे नाव (मराठी)" />
                <asp:TextBox ID="txtBuyerFName" runat="server" placeholder="नाव" />
                <asp:TextBox ID="txtBuyerMName" runat="server" placeholder="वडिलांचे/पतीचे नाव" />
                <asp:TextBox ID="txtBuyerLName" runat="server" placeholder="आडनाव" />
                <asp:TextBox ID="txtBuyerTName" runat="server" placeholder="टोपण नाव" />
            </p>
            <p>
                <asp:Label ID="Label2" runat="server" Text="विश्वस्ताचे नाव (इंग्रजी)" />
                <asp:TextBox ID="txtBuyerFName_en" runat="server" placeholder="First name" />
                <asp:TextBox ID="txtBuyerMName_en" runat="server" placeholder="Middle name" />
                <asp:TextBox ID="txtBuyerLName_en" runat="server" placeholder="Last name" />
                <asp:TextBox ID="txtBuyerTName_en" runat="server" placeholder="Nick name" />
            </p>
            <asp:Button ID="AddBuyer" runat="server" Text="नवीन विश्वस्त" OnClick="AddBuyer_Click" />
            <asp:Button ID="btnSaveByer" runat="server" Text="माहिती साठवा " OnClick="btnSaveByer_Click" />
            <asp:Button ID="btnReset" runat="server" Text="रद्द करा " OnClick="btnReset_Click" />
            <asp:Panel ID="panelBuyer" runat="server" Visible="false">
                <asp:Label ID="Label1" runat="server" Text="विश्वस्तांची यादी" />
                <asp:GridView ID="gdvBuyer" runat="server">
                    <Columns>
                        <asp:TemplateField HeaderText="दुरुस्ती">
                            <ItemTemplate>
                                <asp:CheckBox ID="chkEdit" runat="server" AutoPostBack="true" OnCheckedChanged="chkEdit_CheckedChanged" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Button ID="btnTab3" runat="server" Text="पुढे" OnClick="btnTab3_Click" />
        </div>

        <div class="pde-tab" id="tab3">
            <asp:Panel ID="ReuploadFiles" runat="server">
                <asp:Label ID="Label3" runat="server" Text="कागदपत्रे" />
                <p>
                    <asp:Label ID="Label4" runat="server" Text="कागदपत्र निवडा" />
                    <asp:DropDownList ID="ddlDocSelect" runat="server" OnSelectedIndexChanged="ddlDocSelect_SelectedIndexChanged" />
                    <asp:FileUpload ID="reUploadFile" runat="server" />
                    <asp:Button ID="btnUploadEdit" runat="server" Text="अपलोड करा" OnClick="btnUploadEdit_Click" />
                </p>
                <asp:GridView ID="gdvFiles" runat="server" AutoGenerateColumns="false" OnRowCommand="gdvFiles_RowCommand" OnRowDataBound="gdvFiles_RowDataBound" OnSelectedIndexChanged="gdvFiles_SelectedIndexChanged">
                    <Columns>
                        <asp:ButtonField CommandName="Select" Text="पहा" />
                        <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                        <asp:BoundField DataField="filepath" />
                        <asp:ButtonField CommandName="Delete" Text="काढा" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:FileUpload ID="gdvFileUpload" runat="server" />
                                <asp:Button runat="server" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' Text="अपलोड करा" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:Panel>
        </div>

        <div class="pde-tab" id="tab4">
            <asp:Label ID="lblfileinfo" runat="server" Text="फक्त PDF फाईल अपलोड करा" />
            <asp:Panel ID="PanelUploadFiles" runat="server">
                <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                    <ContentTemplate>
                        <p>
                            <asp:Label ID="lblh2" runat="server" Text="धर्मादाय आयुक्त आदेश" />
                            <asp:FileUpload ID="FileUpload2" runat="server" />
                            <asp:Label ID="StatusLabel2" runat="server" />
                        </p>
                        <p>
                            <asp:Label ID="lblh3" runat="server" Text="ओळखपत्र" />
                            <asp:FileUpload ID="FileUpload3" runat="server" />
                            <asp:Label ID="StatusLabel3" runat="server" />
                        </p>
                        <asp:Button ID="fileUpload" runat="server" Text="अपलोड करा" OnClick="fileUpload_Click" />
                    </ContentTemplate>
                    <Triggers>
                        <asp:PostBackTrigger ControlID="fileUpload" />
                    </Triggers>
                </asp:UpdatePanel>
            </asp:Panel>
            <asp:Panel ID="PanelAgree" runat="server" Visible="false">
                <asp:Label ID="Label5" runat="server" Text="घोषणापत्र" />
                <p><asp:Label ID="lblDeclaration" runat="server" Text="मी घोषित करतो/करते की अर्जातील माहिती व जोडलेली कागदपत्रे खरी आहेत." /></p>
                <asp:RadioButton ID="iagree" runat="server" GroupName="agree" Text="मी सहमत आहे" AutoPostBack="true" OnCheckedChanged="iagree_CheckedChanged" />
                <asp:RadioButton ID="disagree" runat="server" GroupName="agree" Text="मी सहमत नाही" Checked="true" />
                <p><asp:LinkButton ID="lnkGetOTP" runat="server" Text="OTP मिळवा" Visible="false" OnClick="lnkGetOTP_Click" /></p>
                <asp:Panel ID="PanelVerify" runat="server" Visible="false">
                    OTP <asp:TextBox ID="varifyotp" runat="server" MaxLength="8" />
                    <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" OnClick="btnpreview_Click" />
                    <asp:Button ID="btnFinalSubmit" runat="server" Text="अर्ज सादर करा" Visible="false" OnClick="btnFinalSubmit_Click" />
                    <asp:LinkButton ID="lnkResend" runat="server" Text="OTP पुन्हा पाठवा" OnClick="lnkGetOTP_Click" />
                </asp:Panel>
            </asp:Panel>
        </div>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    </form>
</body>
</html>
