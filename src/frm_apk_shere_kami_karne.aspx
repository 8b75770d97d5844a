<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_APK_Shere_kami_karne.aspx.cs" Inherits="CalroMex.FrmAPK_Shere_kami_karne" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>अ.पा.क. शेरा कमी करणे</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hfbtnsave" runat="server" />
        <asp:LinkButton ID="LinkHelp" runat="server" Text="मदत" OnClientClick="document.getElementById('pnlHelp').style.display='block';return false;" />
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="MPEhelp" runat="server" TargetControlID="LinkHelp" PopupControlID="pnlHelp" />
        <asp:Panel ID="pnlHelp" runat="server">
            अ.पा.क. शेरा कमी करणे: अर्जदार, खातेदार व जन्मतारीख, कागदपत्रे, ओ.टी.पी. व अर्ज सादर करा.
            <input type="button" value="बंद करा" onclick="document.getElementById('pnlHelp').style.display='none';" />
        </asp:Panel>
        <p>
            जिल्हा <asp:Label ID="lblDistrict" runat="server" /> तालुका <asp:Label ID="lblTaluka" runat="server" /> गाव <asp:Label ID="lblVillage" runat="server" />
            अर्ज क्र. <span id="pdeApplnId"></span>
        </p>
        <p><a href="#" onclick="setTab('tab1');return false;">१. अर्जदार</a> | <a href="#" onclick="setTab('tab2');return false;">२. खातेदार</a> |
            <a href="#" onclick="setTab('tab3');return false;">३. कागदपत्रे</a> | <a href="#" onclick="setTab('tab4');return false;">४. घोषणा व अर्ज सादर</a></p>

        <div class="pde-tab" id="tab1">
            <p><asp:Label ID="Label10" runat="server" Text="अर्जदाराचे नाव (मराठी)" />
                <asp:TextBox ID="txtApplicantFName" runat="server" placeholder="नाव" />
                <asp:Label ID="Label2" runat="server" Text="वडिलांचे/पतीचे नाव" />
                <asp:TextBox ID="txtApplicantMName" runat="server" />
                <asp:TextBox ID="txtApplicantLName" runat="server" placeholder="आडनाव" />
                <asp:TextBox ID="txtApplicantTName" runat="server" placeholder="टोपण नाव" /></p>
            <p>Applicant name (English)
                <asp:TextBox ID="txtApplicantFName_en" runat="server" placeholder="First name" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtApplicantFName_en" ErrorMessage="First name (English) आवश्यक" />
                <asp:TextBox ID="txtApplicantMName_en" runat="server" placeholder="Middle name" />
                <asp:TextBox ID="txtApplicantLName_en" runat="server" placeholder="Last name" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtApplicantLName_en" ErrorMessage="Last name (English) आवश्यक" />
                <asp:TextBox ID="txtApplicantTName_en" runat="server" placeholder="Alias" /></p>
            <p>ई-मेल <asp:TextBox ID="txtApplicantEmail_ID" runat="server" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtApplicantEmail_ID" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="ई-मेल चुकीचा आहे" />
                <asp:Label ID="Label6" runat="server" Text="मोबाईल" />
                <asp:TextBox ID="txtMobileNo" runat="server" MaxLength="10" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtMobileNo" ValidationExpression="[0-9]{10}" ErrorMessage="मोबाईल क्रमांक १० अंकी असावा" />
                अर्ज दिनांक <asp:TextBox ID="txtApplicationDate" runat="server" ReadOnly="true" /></p>
            <asp:Button ID="btnBasics" runat="server" Text="साठवा व पुढे" OnClick="btnBasics_Click" />
        </div>

        <div class="pde-tab" id="tab2">
            <p><asp:Label ID="Label7" runat="server" Text="खाता क्रमांक / खातेदाराचे नाव" />
                <asp:TextBox ID="txtKhatedarName" runat="server" />
                <asp:Button ID="btnSearchKhatedar" runat="server" Text="शोधा" CausesValidation="false" OnClick="btnSearchKhatedar_Click" />
                <asp:DropDownList ID="ddlKhatedar" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlKhatedar_SelectedIndexChanged" />
                <asp:Label ID="lblKhatedarName" runat="server" Visible="false" /></p>
            <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                <ContentTemplate>
                    <asp:Label ID="lblKhatedarNameSuevey" runat="server" Text="खाता क्रमांक निवडा" Visible="false" />
                    <asp:Panel ID="PanelgdvKhatedaNo" runat="server" Visible="false">
                        <asp:GridView ID="gdvKhataNo" runat="server">
                            <Columns>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:CheckBox ID="chkBoxSelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll_CheckedChanged" /></HeaderTemplate>
                                    <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" OnCheckedChanged="chkBoxSelect_CheckedChanged" /></ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                        <asp:Button ID="btnAddKhataNo" runat="server" Text="खाते जोडा" CausesValidation="false" OnClick="btnAddKhataNo_Click" />
                    </asp:Panel>
                    <asp:Label ID="lblSelectedSurvey" runat="server" Text="निवडलेले खाते" Visible="false" />
                    <asp:Panel ID="PanelgdvSelectedKhataNo" runat="server" Visible="false">
                        <asp:GridView ID="gdvSelectedKhataNo" runat="server" />
                    </asp:Panel>
                    <asp:Panel ID="PanelGetk" runat="server" Visible="false">
                        <p>खातेदाराचे नाव यादीत घ्यायचे आहे का?
                            <asp:RadioButton ID="rbYes" runat="server" GroupName="buyer" Text="होय" AutoPostBack="true" OnCheckedChanged="rbYes_CheckedChanged" />
                            <asp:RadioButton ID="rbNo" runat="server" GroupName="buyer" Text="नाही" Checked="true" AutoPostBack="true" OnCheckedChanged="rbNo_CheckedChanged" /></p>
                        <asp:Panel ID="panelBuyer" runat="server" Visible="false">
                            <asp:Label ID="Label9" runat="server" Text="व्यक्तीचे नाव भरा" />
                        </asp:Panel>
                        <p>नाव (मराठी)
                            <asp:TextBox ID="txtBuyerFName" runat="server" Enabled="false" placeholder="नाव" />
                            <asp:Label ID="Label11" runat="server" Text="वडिलांचे/पतीचे नाव" />
                            <asp:TextBox ID="txtBuyerMName" runat="server" Enabled="false" />
                            <asp:TextBox ID="txtBuyerLName" runat="server" Enabled="false" placeholder="आडनाव" />
                            <asp:TextBox ID="txtBuyerTName" runat="server" Enabled="false" placeholder="टोपण नाव" /></p>
                        <asp:Panel ID="buyer_en" runat="server">Name (English)
                            <asp:TextBox ID="txtBuyerFName_en" runat="server" Enabled="false" placeholder="First name" />
                            <asp:TextBox ID="txtBuyerMName_en" runat="server" Enabled="false" placeholder="Middle name" />
                            <asp:TextBox ID="txtBuyerLName_en" runat="server" Enabled="false" placeholder="Last name" />
                            <asp:TextBox ID="txtBuyerTName_en" runat="server" Enabled="false" placeholder="Alias" />
                        </asp:Panel>
                        <asp:Button ID="btnSaveByer" runat="server" Text="माहिती साठवा " Enabled="false" CausesValidation="false" OnClick="btnSaveByer_Click" />
                        <asp:Button ID="btnReset" runat="server" Text="रद्द करा " Enabled="false" CausesValidation="false" OnClick="btnReset_Click" />
                        <asp:Panel ID="panelBuyerGrid" runat="server" Visible="false">
                            <asp:Label ID="Label1" runat="server" Text="व्यक्तींची यादी (दुरुस्तीसाठी निवडा)" />
                            <asp:GridView ID="gdvBuyer" runat="server">
                                <Columns>
                                    <asp:TemplateField>
                                        <ItemTemplate><asp:CheckBox ID="chkEdit" runat="server" AutoPostBack="true" OnCheckedChanged="chkEdit_CheckedChanged" /></ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </asp:Panel>
                    </asp:Panel>
                </ContentTemplate>
            </asp:UpdatePanel>
            <p><asp:Label ID="Label12" runat="server" Text="खातेदाराची जन्मतारीख (dd/mm/yyyy)" />
                <asp:TextBox ID="txtKhatedarBirthDate" runat="server" AutoPostBack="true" OnTextChanged="txtKhatedarBirthDate_TextChanged" /></p>
            <p>अ.पा.क. शेऱ्याचा तपशील <asp:TextBox ID="txtAPKDeal" runat="server" TextMode="MultiLine" />
                <asp:TextBox ID="txtAPKDealnew" runat="server" Visible="false" /></p>
            <asp:Button ID="btnSurvey" runat="server" Text="साठवा" CausesValidation="false" OnClick="btnSurvey_Click" />
        </div>

        <div class="pde-tab" id="tab3">
            <asp:Label ID="lblfileinfo" runat="server" Text="फक्त .pdf फाईल अपलोड करा" />
            <asp:Panel ID="PanelUploadDocs" runat="server">
                <p><asp:Label ID="lblh2" runat="server" Text="जन्म दाखला" /> <asp:FileUpload ID="FileUpload2" runat="server" /> <asp:Label ID="StatusLabel2" runat="server" Visible="false" /></p>
                <p><asp:Label ID="lblh3" runat="server" Text="ओळखपत्र" /> <asp:FileUpload ID="FileUpload3" runat="server" /> <asp:Label ID="StatusLabel3" runat="server" Visible="false" /></p>
                <asp:Button ID="fileUpload" runat="server" Text="अपलोड करा" CausesValidation="false" OnClick="fileUpload_Click" />
            </asp:Panel>
            <asp:Panel ID="PanelEditDocs" runat="server" Visible="false">
                <asp:Label ID="Label3" runat="server" Text="कागदपत्रे" />
                <asp:Label ID="Label4" runat="server" Text="कागदपत्र निवडा" />
                <asp:DropDownList ID="ddlDocSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocSelect_SelectedIndexChanged" />
                <asp:FileUpload ID="reUploadFile" runat="server" />
                <asp:Button ID="btnUploadEdit" runat="server" Text="अपलोड करा" CausesValidation="false" OnClick="btnUploadEdit_Click" />
                <asp:GridView ID="gdvFiles" runat="server" AutoGenerateColumns="false" OnRowCommand="gdvFiles_RowCommand" OnRowDataBound="gdvFiles_RowDataBound" OnSelectedIndexChanged="gdvFiles_SelectedIndexChanged">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate><asp:LinkButton ID="lnkViewFile" runat="server" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="पहा" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                        <asp:BoundField DataField="filepath" />
                        <asp:TemplateField>
                            <ItemTemplate><asp:LinkButton ID="lnkDeleteFile" runat="server" CommandName="Delete" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="काढा" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:FileUpload ID="gdvFileUpload" runat="server" />
                                <asp:Button ID="btnGdvUpload" runat="server" Text="अपलोड करा" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </asp:Panel>
        </div>

        <div class="pde-tab" id="tab4">
            <asp:UpdatePanel ID="updpSave" runat="server">
                <ContentTemplate>
                    <asp:Panel ID="PanelAgree" runat="server" Visible="false">
                        <asp:Label ID="Label5" runat="server" Text="घोषणा" />
                        <asp:Label ID="lblDeclaration" runat="server" Text="मी घोषित करतो/करते की वरील माहिती खरी आहे." />
                        <asp:RadioButton ID="iagree" runat="server" GroupName="declaration" Text="मान्य" AutoPostBack="true" OnCheckedChanged="iagree_CheckedChanged" />
                        <asp:RadioButton ID="disagree" runat="server" GroupName="declaration" Text="अमान्य" Checked="true" />
                        <asp:LinkButton ID="lnkGetOTP" runat="server" Text="ओ.टी.पी. पाठवा" Visible="false" CausesValidation="false" OnClick="lnkGetOTP_Click" />
                        <asp:Panel ID="PanelVerify" runat="server" Visible="false">
                            ओ.टी.पी. <asp:TextBox ID="varifyotp" runat="server" MaxLength="6" />
                            <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" CausesValidation="false" OnClick="btnpreview_Click" />
                            <asp:Button ID="btnFinalSubmit" runat="server" Text="अर्ज सादर करा" Visible="false" CausesValidation="false" OnClick="btnFinalSubmit_Click" />
                            <asp:LinkButton ID="lnkResend" runat="server" Text="ओ.टी.पी. पुन्हा पाठवा" CausesValidation="false" OnClick="lnkGetOTP_Click" />
                        </asp:Panel>
                    </asp:Panel>
                </ContentTemplate>
                <Triggers>
                    <asp:PostBackTrigger ControlID="btnFinalSubmit" />
                </Triggers>
            </asp:UpdatePanel>
        </div>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    </form>
</body>
</html>
