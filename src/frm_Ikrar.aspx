<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_Ikrar.aspx.cs" Inherits="CalroMex.frm_Ikrar" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>इकरार</title><script src="Scripts/pde.js"></script>
    <%-- This page's code calls btnNextClick1 for its documents and OTP step (after पुढे of the khatedar tab, an upload, the OTP request) --%>
    <script>function btnNextClick1() { pdeShowTab('tab3'); }</script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager2" runat="server" />
        <asp:UpdateProgress ID="updProgress" runat="server" AssociatedUpdatePanelID="UpdatePanel2">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:HiddenField ID="hfbtnsave" runat="server" />
        <asp:LinkButton ID="LinkHelp" runat="server" Text="मदत" OnClientClick="document.getElementById('help').style.display='block';return false;" />
        <ajaxToolkit:ModalPopupExtender ID="MPEhelp" runat="server" TargetControlID="LinkHelp" PopupControlID="help" CancelControlID="btnHelp" />
        <asp:Panel ID="help" runat="server">
            इकरार अर्ज: अर्जदार, खातेदार व सर्व्हे नंबर, कागदपत्रे, ओ.टी.पी. व साठवा.
            <asp:Button ID="btnHelp" runat="server" Text="बंद करा" OnClientClick="document.getElementById('help').style.display='none';return false;" />
        </asp:Panel>
        <p>
            जिल्हा <asp:Label ID="lblDistrict" runat="server" /> तालुका <asp:Label ID="lblTaluka" runat="server" /> गाव <asp:Label ID="lblVillage" runat="server" />
            <asp:Label ID="lblDistrict_mob" runat="server" /> <asp:Label ID="lblTaluka_mob" runat="server" /> <asp:Label ID="lblVillage_mob" runat="server" />
            अर्ज क्र. <span id="pdeApplnId"></span>
        </p>

        <div class="pde-tab" id="tab1" title="अर्जदार">
            <p>अर्जदाराचे नाव (मराठी)
                <asp:TextBox ID="txtApplicantFName" runat="server" placeholder="नाव" />
                <asp:TextBox ID="txtApplicantMName" runat="server" placeholder="वडिलांचे/पतीचे नाव" />
                <asp:TextBox ID="txtApplicantLName" runat="server" placeholder="आडनाव" />
                <asp:TextBox ID="txtApplicantTopanName" runat="server" placeholder="टोपण नाव" />
            </p>
            <p>Applicant name (English)
                <asp:TextBox ID="txtApplicantFNameEn" runat="server" placeholder="First name" />
                <asp:TextBox ID="txtApplicantMNameEn" runat="server" placeholder="Middle name" />
                <asp:TextBox ID="txtApplicantLNameEn" runat="server" placeholder="Last name" />
                <asp:TextBox ID="txtApplicantTopanNameEn" runat="server" placeholder="Alias" />
            </p>
            <p>ई-मेल <asp:TextBox ID="txtApplicantEmail" runat="server" />
                मोबाईल <asp:TextBox ID="txtApplicantMob" runat="server" MaxLength="10" />
                अर्ज दिनांक <asp:TextBox ID="txtAplnDate" runat="server" /></p>
            <asp:Button ID="btnNext1" runat="server" Text="पुढे" OnClick="btnNext1_Click" />
        </div>

        <div class="pde-tab" id="tab2" title="खातेदार व सर्व्हे नंबर">
            <p>खाते क्रमांक / खातेदाराचे नाव <asp:TextBox ID="txtNavaneshodha" runat="server" /></p>
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:Button ID="BtnSearchKhatedar" runat="server" Text="शोधा" OnClick="BtnSearchKhatedar_Click" />
                    <asp:DropDownList ID="ddlKhatedar" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddlKhatedar_SelectedIndexChanged" />
                    <asp:Label ID="lblKhatedarName" runat="server" Visible="false" />
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <span id="lblKhatano" runat="server">सर्व्हे नंबर निवडा</span>
                    <asp:Panel ID="PanelgdvKhatedarPins" runat="server" Visible="false">
                        <asp:GridView ID="gdvKhatedarPins" runat="server" OnSelectedIndexChanged="gdvKhatedarPins_SelectedIndexChanged">
                            <Columns>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:CheckBox ID="chkBoxSelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll_CheckedChanged" /></HeaderTemplate>
                                    <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelect_CheckedChanged" /></ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                    </asp:Panel>
                    <span id="Label2" runat="server">निवडलेले सर्व्हे नंबर</span>
                    <asp:Panel ID="PanelgdvSelectedPins" runat="server" Visible="false">
                        <asp:GridView ID="gdvSelectedPins" runat="server" OnRowDeleting="gdvSelectedPins_RowDeleting">
                            <Columns>
                                <asp:CommandField ShowDeleteButton="true" DeleteText="काढा" />
                            </Columns>
                        </asp:GridView>
                    </asp:Panel>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                <ContentTemplate>
                    <p>इकरार दिनांक (dd/mm/yyyy) <asp:TextBox ID="txtIkrarDate" runat="server" />
                        एकूण क्षेत्र <asp:TextBox ID="txtKhatedarTotalArea" runat="server" />
                        रक्कम <asp:TextBox ID="txtAmount" runat="server" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="txtAmount" FilterType="Numbers, Custom" ValidChars="." /></p>
                    <p>जावक क्रमांक <asp:TextBox ID="txtOurwardNo" runat="server" />
                        बँकेचे नाव <asp:TextBox ID="txtBankName" runat="server" />
                        बँकेचा पत्ता <asp:TextBox ID="txtBankAddress" runat="server" TextMode="MultiLine" /></p>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:Button ID="btnNext2" runat="server" Text="पुढे" OnClick="btnNext2_Click" />
        </div>

        <div class="pde-tab" id="tab3" title="कागदपत्रे, ओ.टी.पी. व साठवा">
            <asp:Label ID="lblfileinfo" runat="server" Text="फक्त .pdf फाईल अपलोड करा" />
            <asp:Panel ID="PanelUploadDocs" runat="server">
                <p><asp:Label ID="lblDoc1" runat="server" Text="इकरार पत्र" /> <asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Label ID="StatusLabel1" runat="server" Visible="false" /></p>
                <p><asp:Label ID="lblDoc3" runat="server" Text="ओळखपत्र" /> <asp:FileUpload ID="FileUpload3" runat="server" /> <asp:Label ID="StatusLabel3" runat="server" Visible="false" /></p>
                <asp:Button ID="btnUpload" runat="server" Text="अपलोड करा" OnClick="btnUpload_Click" />
            </asp:Panel>
            <asp:Panel ID="PanelEditDocs" runat="server" Visible="false">
                <asp:UpdatePanel ID="UdpEditDocs" runat="server">
                    <ContentTemplate>
                        <asp:Label ID="lblDocSelect" runat="server" Text="कागदपत्र" />
                        <asp:DropDownList ID="ddlDocSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocSelect_SelectedIndexChanged" />
                        <asp:FileUpload ID="FileUpload" runat="server" />
                        <asp:Button ID="btnUploadEdit" runat="server" Text="अपलोड करा" OnClick="btnUploadEdit_Click" />
                        <asp:GridView ID="gdvFiles" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="gdvFiles_SelectedIndexChanged" OnRowCommand="gdvFiles_RowCommand" OnRowDataBound="gdvFiles_RowDataBound">
                            <Columns>
                                <asp:ButtonField CommandName="Select" Text="पहा" />
                                <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                                <asp:BoundField DataField="filepath" />
                                <asp:ButtonField CommandName="Delete" Text="काढा" />
                                <asp:TemplateField>
                                    <ItemTemplate>
                                        <asp:FileUpload ID="gdvFileUpload" runat="server" />
                                        <asp:Button ID="btnGdvUpload" runat="server" Text="अपलोड करा" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' />
                                    </ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                    </ContentTemplate>
                    <Triggers>
                        <asp:PostBackTrigger ControlID="btnUploadEdit" />
                        <asp:PostBackTrigger ControlID="gdvFiles" />
                    </Triggers>
                </asp:UpdatePanel>
            </asp:Panel>

            <asp:Label ID="Label5" runat="server" Text="घोषणा" />
            <asp:Label ID="lblDeclaration" runat="server" Text="मी घोषित करतो/करते की वरील माहिती खरी आहे." />
            <asp:UpdatePanel ID="updpSave" runat="server">
                <ContentTemplate>
                    <asp:RadioButton ID="chkBoxAccept" runat="server" GroupName="declaration" Text="मान्य" Enabled="false" />
                    <asp:RadioButton ID="chkBoxReject" runat="server" GroupName="declaration" Text="अमान्य" Enabled="false" />
                    <asp:LinkButton ID="lnkGetOTP" runat="server" Text="ओ.टी.पी. पाठवा" OnClick="lnkGetOTP_Click" />
                    <asp:Label ID="lblTxtOtp" runat="server" Text="ओ.टी.पी." style="display: none" />
                    <asp:TextBox ID="txtOTP" runat="server" MaxLength="6" style="display: none" />
                    <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" Visible="false" OnClick="btnpreview_Click" />
                    <asp:Button ID="btnSaveIkrar" runat="server" Text="साठवा" Visible="false" OnClick="btnSaveIkrar_Click" />
                    <asp:Button ID="btnCancelIkrar" runat="server" Text="रद्द करा" Visible="false" />
                    <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="txtOTP" FilterType="Numbers" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </form>
</body>
</html>
