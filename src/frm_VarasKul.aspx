<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_VarasKul.aspx.cs" Inherits="CalroMex.frm_VarasKul" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>वारस कुळ</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager runat="server" />
        <asp:UpdateProgress ID="updProgress" runat="server">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:HiddenField ID="currTab" runat="server" />
        <asp:HiddenField ID="hdnSelectedTab" runat="server" />
        <asp:HiddenField ID="TabName" runat="server" />
        <asp:HiddenField ID="hdnLateF" runat="server" />
        <asp:HiddenField ID="hfbtnsave" runat="server" />

        <asp:LinkButton ID="LinkHelp" runat="server" Text="मदत" />
        <ajaxToolkit:ModalPopupExtender ID="MPEhelp" runat="server" TargetControlID="LinkHelp" PopupControlID="help" CancelControlID="btnHelp" />
        <asp:Panel ID="help" runat="server">
            मयत कुळाचे नाव किंवा सर्वे क्रमांक शोधा, सर्वे क्रमांक निवडा, वारसांची माहिती भरा, कागदपत्रे जोडा आणि ओ.टी.पी. ने अर्ज सादर करा.
            <asp:Button ID="btnHelp" runat="server" Text="बंद करा" />
        </asp:Panel>

        <p>
            जिल्हा <asp:Label ID="lblDistrict" runat="server" />
            तालुका <asp:Label ID="lblTaluka" runat="server" />
            गाव <asp:Label ID="lblVillage" runat="server" />
            अर्ज क्रमांक <span id="pdeApplnId"></span>
        </p>

        <div class="pde-tab" id="tab1">
            <p>
                <asp:Label ID="lblApplicantFName" runat="server" Text="अर्जदाराचे प्रथम नाव" /><asp:Label ID="Label15" runat="server" Text="*" />
                <asp:TextBox ID="txtApplicantFName" runat="server" />
                <asp:Label ID="lblApplicantMName" runat="server" Text="वडील/पतीचे नाव" /><asp:Label ID="Label16" runat="server" Text="*" />
                <asp:TextBox ID="txtApplicantMName" runat="server" />
                <asp:Label ID="lblApplicantLName" runat="server" Text="आडनाव" />
                <asp:TextBox ID="txtApplicantLName" runat="server" />
                <asp:Label ID="lblApplicantTopanName" runat="server" Text="टोपण नाव" />
                <asp:TextBox ID="txtApplicantTopanName" runat="server" />
            </p>
            <p>
                <asp:Label ID="lblApplicantFNameEn" runat="server" Text="First name" /><asp:Label ID="Label14" runat="server" Text="*" />
                <asp:TextBox ID="txtApplicantFNameEn" runat="server" />
                <asp:Label ID="lblApplicantMNameEn" runat="server" Text="Middle name" /><asp:Label ID="Label17" runat="server" Text="*" />
                <asp:TextBox ID="txtApplicantMNameEn" runat="server" />
                <asp:Label ID="lblApplicantLNameEn" runat="server" Text="Last name" />
                <asp:TextBox ID="txtApplicantLNameEn" runat="server" />
                <asp:Label ID="lblApplicantTopanNameEn" runat="server" Text="Nick name" />
                <asp:TextBox ID="txtApplicantTopanNameEn" runat="server" />
            </p>
            <p>
                <asp:Label ID="lblApplicantEmail" runat="server" Text="ई-मेल" />
                <asp:TextBox ID="txtApplicantEmail" runat="server" />
                <asp:Label ID="lblApplicantMob" runat="server" Text="मोबाईल" />
                <asp:TextBox ID="txtApplicantMob" runat="server" MaxLength="10" />
                <asp:Label ID="lblAplnDate" runat="server" Text="अर्ज दिनांक" />
                <asp:TextBox ID="txtAplnDate" runat="server" ReadOnly="true" />
            </p>
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <asp:Button ID="btnNext1" runat="server" Text="पुढे" OnClick="btnNext1_Click" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>

        <div class="pde-tab" id="tab2">
            <asp:Label ID="Label20" runat="server" Text="मयत कुळाचे नाव / सर्वे क्रमांक" />
            <asp:TextBox ID="txtKhatedarName" runat="server" />
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:Button ID="btnSearchKhatedar" runat="server" Text="शोधा" OnClick="btnSearchKhatedar_Click" />
                    <asp:Label ID="lblKhatedarName" runat="server" Visible="false" />
                    <p>
                        <asp:Label ID="lblDeathDate" runat="server" Text="मृत्यू दिनांक (dd/MM/yyyy)" Visible="false" /><asp:Label ID="lblStarDeathDate" runat="server" Text="*" Visible="false" />
                        <asp:TextBox ID="txtDeathDate" runat="server" Visible="false" />
                    </p>
                    <asp:Panel ID="PanelAvailableSurvey" runat="server" Visible="false">
                        <asp:Label ID="lblAvailableSurvey" runat="server" Text="उपलब्ध सर्वे क्रमांक" />
                        <asp:GridView ID="gdvAvailableSurvey" runat="server" AutoGenerateColumns="false">
                            <Columns>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:CheckBox ID="chkBoxSelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll_CheckedChanged" /></HeaderTemplate>
                                    <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" OnCheckedChanged="chkBoxSelect_CheckedChanged" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="khata_no" HeaderText="खाता क्रमांक" />
                                <asp:BoundField DataField="tenant_name" HeaderText="कुळाचे नाव" />
                                <asp:BoundField DataField="survey" HeaderText="सर्वे क्रमांक" />
                                <asp:BoundField DataField="kul_type_name" HeaderText="कुळ प्रकार" />
                            </Columns>
                        </asp:GridView>
                        <asp:Button ID="btnAddKhataNo" runat="server" Text="सर्वे क्रमांक जोडा" OnClick="btnAddKhataNo_Click" />
                    </asp:Panel>
                    <asp:Panel ID="PanelSelectedSurvey" runat="server" Visible="false">
                        <asp:Label ID="lblSelectedSurvey" runat="server" Text="निवडलेले सर्वे क्रमांक" />
                        <asp:GridView ID="gdvSelectedSurvey" runat="server" AutoGenerateColumns="false" OnRowDeleting="gdvSelectedKhataNo_RowDeleting">
                            <Columns>
                                <asp:TemplateField>
                                    <ItemTemplate><asp:LinkButton ID="lnkbtnDeleteSurvey" runat="server" CommandName="Delete" Text="काढा" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="khata_no" HeaderText="खाता क्रमांक" />
                                <asp:BoundField DataField="tenant_name" HeaderText="कुळाचे नाव" />
                                <asp:BoundField DataField="survey" HeaderText="सर्वे क्रमांक" />
                            </Columns>
                        </asp:GridView>
                    </asp:Panel>
                    <asp:Label ID="lblKulPrakar" runat="server" Text="कुळ प्रकार" Visible="false" />
                    <asp:DropDownList ID="ddlKulPrakar" runat="server" AutoPostBack="true" Visible="false" OnSelectedIndexChanged="ddlKulPrakar_SelectedIndexChanged" />
                    <span id="lblLateFee" runat="server"></span>
                    <asp:Button ID="btnWarasNames" runat="server" Text="वारस जोडा" Visible="false" OnClick="btnAddWarasNames_Click" />
                    <asp:Label ID="lblchkWarasApplicant" runat="server" Text="अर्जदार वारस आहे का?" Visible="false" />
                    <div id="divBojatype" runat="server" visible="false">
                        <asp:RadioButton ID="rdoYES" runat="server" GroupName="warasApplicant" Text="होय" AutoPostBack="true" OnCheckedChanged="chkWarasApplicant_CheckedChanged" />
                        <asp:RadioButton ID="rdoNO" runat="server" GroupName="warasApplicant" Text="नाही" Checked="true" AutoPostBack="true" OnCheckedChanged="chkWarasApplicant_CheckedChanged" />
                    </div>
                    <asp:Label ID="lbltxtTharavKra" runat="server" Text="तलाठी ठराव क्रमांक" Visible="false" />
                    <asp:TextBox ID="txtTharavKra" runat="server" Visible="false" />
                    <div class="wnames">
                        <asp:Label ID="lblWFname" runat="server" Text="वारसाचे प्रथम नाव" /><asp:Label ID="Label1" runat="server" Text="*" />
                        <asp:TextBox ID="txtWFname" runat="server" />
                        <asp:Label ID="lblWMname" runat="server" Text="वडील/पतीचे नाव" /><asp:Label ID="Label2" runat="server" Text="*" />
                        <asp:TextBox ID="txtWMname" runat="server" />
                        <asp:Label ID="lblWLname" runat="server" Text="आडनाव" />
                        <asp:TextBox ID="txtWLname" runat="server" />
                        <asp:Label ID="lblWTopanName" runat="server" Text="टोपण नाव" />
                        <asp:TextBox ID="txtWTopanName" runat="server" />
                    </div>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel7" runat="server">
                <ContentTemplate>
                    <asp:Label ID="lblReligion" runat="server" Text="धर्म" /><asp:Label ID="Label6" runat="server" Text="*" />
                    <asp:DropDownList ID="ddlReligion" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                <ContentTemplate>
                    <div id="PanelAddWarasNames2" runat="server" class="waras" visible="false">
                        <p>
                            <asp:Label ID="lblWFnameEn" runat="server" Text="First name" /><asp:Label ID="Label4" runat="server" Text="*" />
                            <asp:TextBox ID="txtWFnameEn" runat="server" />
                            <asp:Label ID="lblWFMameEn" runat="server" Text="Middle name" />
                            <asp:TextBox ID="txtWMnameEn" runat="server" />
                            <asp:Label ID="lblWFLameEn" runat="server" Text="Last name" />
                            <asp:TextBox ID="txtWLnameEn" runat="server" />
                            <asp:Label ID="lblWTopanNameEn" runat="server" Text="Nick name" />
                            <asp:TextBox ID="txtWTopanNameEn" runat="server" />
                        </p>
                        <p>
                            <asp:Label ID="lblDOB" runat="server" Text="जन्मदिनांक (dd/MM/yyyy)" /><asp:Label ID="Label3" runat="server" Text="*" />
                            <asp:TextBox ID="txtDOB" runat="server" onchange="pdeAgeFromDob(this, 'txtYears')" OnTextChanged="txtDOB_TextChanged" />
                            <asp:Label ID="lblYears" runat="server" Text="वय" /><asp:Label ID="Label7" runat="server" Text="*" />
                            <asp:TextBox ID="txtYears" runat="server" OnDataBinding="txtYears_DataBinding" />
                        </p>
                        <p>
                            अ.पा.क. (अज्ञान वारसाचे पालक)
                            <asp:Label ID="lblApakFname" runat="server" Text="प्रथम नाव" />
                            <asp:TextBox ID="txtApakFname" runat="server" />
                            <asp:Label ID="lblApakMname" runat="server" Text="वडील/पतीचे नाव" />
                            <asp:TextBox ID="txtApakMname" runat="server" />
                            <asp:Label ID="lblApakLname" runat="server" Text="आडनाव" />
                            <asp:TextBox ID="txtApakLname" runat="server" />
                            <asp:Label ID="lblApakTopanName" runat="server" Text="टोपण नाव" />
                            <asp:TextBox ID="txtApakTopanName" runat="server" />
                        </p>
                        <p>
                            <asp:Label ID="lblMobileno" runat="server" Text="मोबाईल" /><asp:Label ID="Label8" runat="server" Text="*" />
                            <asp:TextBox ID="txtMobileno" runat="server" MaxLength="10" />
                            <asp:Label ID="lblAdharNo" runat="server" Text="आधार" />
                            <asp:TextBox ID="txtAdharNo" runat="server" MaxLength="12" />
                            <asp:Label ID="lblPincode" runat="server" Text="पिनकोड" /><asp:Label ID="Label9" runat="server" Text="*" />
                            <asp:TextBox ID="txtPincode" runat="server" MaxLength="6" AutoPostBack="true" OnTextChanged="txtPincode_TextChanged" />
                            <asp:Label ID="lblStateWaras" runat="server" Text="राज्य" />
                            <asp:TextBox ID="txtStateWaras" runat="server" />
                            <asp:Label ID="lblDistWaras" runat="server" Text="जिल्हा" />
                            <asp:TextBox ID="txtDistWaras" runat="server" />
                        </p>
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtMobileno" FilterType="Numbers" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="txtAdharNo" FilterType="Numbers" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" TargetControlID="txtPincode" FilterType="Numbers" />
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender5" runat="server" TargetControlID="txtYears" FilterType="Numbers" />
                    </div>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                <ContentTemplate>
                    <div id="PanelAddWarasNames5" runat="server" class="waras" visible="false">
                        <asp:Label ID="lblTamWaras" runat="server" Text="पोस्ट ऑफिस" /><asp:Label ID="Label10" runat="server" Text="*" />
                        <asp:DropDownList ID="ddlTalWaras" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTalWaras_SelectedIndexChanged" />
                        <asp:Label ID="lblTalWaras" runat="server" Text="तालुका" /><asp:Label ID="Label19" runat="server" Text="*" />
                        <asp:TextBox ID="txtTalWaras" runat="server" />
                        <asp:Label ID="lblVillgWaras" runat="server" Text="गाव" /><asp:Label ID="Label11" runat="server" Text="*" />
                        <asp:TextBox ID="txtVillgWaras" runat="server" />
                        <asp:Label ID="lblAddresslin1" runat="server" Text="पत्ता १" /><asp:Label ID="Label12" runat="server" Text="*" />
                        <asp:TextBox ID="txtAddresslin1" runat="server" />
                        <asp:Label ID="lblAddresslin2" runat="server" Text="पत्ता २" />
                        <asp:TextBox ID="txtAddresslin2" runat="server" />
                    </div>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                <ContentTemplate>
                    <div id="PanelAddWarasNames4" runat="server" class="waras" visible="false">
                        <asp:Label ID="lblWarasRelationM" runat="server" Text="मयताशी नाते" /><asp:Label ID="Label13" runat="server" Text="*" />
                        <asp:DropDownList ID="ddlWarasRelationM" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlWarasRelationM_SelectedIndexChanged" />
                        <asp:Label ID="lblWarasRelation" runat="server" Text="नाते वर्ग" Visible="false" />
                        <asp:DropDownList ID="ddlWarasRelation" runat="server" AutoPostBack="true" Visible="false" OnSelectedIndexChanged="ddlWarasRelation_SelectedIndexChanged" />
                        <asp:Label ID="lblSubWarasRelation" runat="server" Text="नाते" Visible="false" />
                        <asp:DropDownList ID="ddlSubWarasRelation" runat="server" Visible="false" OnSelectedIndexChanged="ddlSubWarasRelation_SelectedIndexChanged" />
                        <asp:Button ID="btnAdd" runat="server" Text="पुढील वारस" Visible="false" OnClick="btnAdd_Click" />
                        <asp:Button ID="btnSave" runat="server" Text="साठवा" OnClick="btnSave_Click" />
                        <asp:Button ID="btnExit" runat="server" Text="बाहेर पडा" OnClick="btnExit_Click" />
                        <asp:Button ID="btnnewrecordsave" runat="server" Text="साठवा" Visible="false" />
                    </div>
                    <asp:Panel ID="PanelWarasGrid" runat="server" Visible="false">
                        <asp:GridView ID="gdvWarasNames" runat="server" OnSelectedIndexChanged="gdvWarasNames_SelectedIndexChanged" OnRowDeleting="gdvWarasNames_RowDeleting"
                            OnRowDataBound="gdvWarasNames_RowDataBound" OnRowUpdating="gdvWarasNames_RowUpdating">
                            <Columns>
                                <asp:TemplateField Visible="false">
                                    <ItemTemplate><asp:LinkButton ID="lnkbtnSelect" runat="server" CommandName="Select" Text="निवडा" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField>
                                    <ItemTemplate><asp:LinkButton ID="lnkbtnDelete" runat="server" CommandName="Delete" Text="काढा" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="अ.क्र.">
                                    <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                    </asp:Panel>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel6" runat="server">
                <ContentTemplate>
                    <asp:Button ID="btnNext2" runat="server" Text="पुढे" OnClick="btnNext2_Click" />
                </ContentTemplate>
            </asp:UpdatePanel>

            <asp:Panel ID="PanelUploadDocs" runat="server">
                <asp:Label ID="lblfileinfo" runat="server" Text="फक्त PDF फाईल, 1 MB पेक्षा कमी" />
                <p>
                    <asp:Label ID="lblDoc2" runat="server" Text="मृत्यू दाखला" />
                    <ajaxToolkit:AsyncFileUpload ID="AsyncFileUpload3" runat="server" OnUploadedComplete="FileUploadComplete1" />
                    <asp:Image ID="imgLoader1" runat="server" Visible="false" />
                    <asp:Label ID="lblMesg1" runat="server" />
                    <asp:Label ID="StatusLabel2" runat="server" />
                </p>
                <p>
                    <asp:Label ID="lblDoc3" runat="server" Text="वारस प्रतिज्ञापत्र" />
                    <ajaxToolkit:AsyncFileUpload ID="AsyncFileUpload1" runat="server" OnUploadedComplete="FileUploadComplete2" />
                    <asp:Image ID="imgLoader2" runat="server" Visible="false" />
                    <asp:Label ID="lblMesg2" runat="server" />
                    <asp:Label ID="StatusLabel3" runat="server" />
                </p>
                <p>
                    <asp:Label ID="lblDoc4" runat="server" Text="ओळखपत्र" />
                    <ajaxToolkit:AsyncFileUpload ID="AsyncFileUpload4" runat="server" OnUploadedComplete="FileUploadComplete3" />
                    <asp:Image ID="imgLoader3" runat="server" Visible="false" />
                    <asp:Label ID="lblMesg3" runat="server" />
                    <asp:Label ID="StatusLabel4" runat="server" />
                </p>
            </asp:Panel>
            <asp:Panel ID="PanelEditDocs" runat="server" Visible="false">
                <asp:UpdatePanel ID="UdpEditDocs" runat="server">
                    <ContentTemplate>
                        <asp:Label ID="Label18" runat="server" Text="जोडलेली कागदपत्रे" />
                        <asp:Label ID="lblDocSelect" runat="server" Text="कागदपत्र निवडा" />
                        <asp:DropDownList ID="ddlDocSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocSelect_SelectedIndexChanged" />
                        <asp:FileUpload ID="FileUpload" runat="server" />
                        <asp:Button ID="Button1" runat="server" Text="अपलोड" OnClientClick="return pdeUploadFile('FileUpload', 'uploadeditfiles.ashx', 'btnUploadEdit');" OnClick="Button1_Click" />
                        <asp:GridView ID="gdvFiles" runat="server" AutoGenerateColumns="false" OnRowCommand="gdvFiles_RowCommand" OnRowDataBound="gdvFiles_RowDataBound" OnSelectedIndexChanged="gdvFiles_SelectedIndexChanged">
                            <Columns>
                                <asp:ButtonField CommandName="Select" Text="पहा" />
                                <asp:TemplateField>
                                    <ItemTemplate><asp:LinkButton ID="lnkRowDelete" runat="server" CommandName="Delete" CommandArgument='<%# Container.DataItemIndex %>' Text="काढा" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="filepath" />
                                <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                                <asp:TemplateField>
                                    <ItemTemplate>
                                        <asp:FileUpload ID="gdvFileUpload" runat="server" />
                                        <asp:Button ID="btnRowUpload" runat="server" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' Text="बदला" />
                                    </ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                        <asp:Button ID="btnUploadEdit" runat="server" Text="यादी अद्ययावत करा" OnClick="btnUploadEdit_Click" />
                    </ContentTemplate>
                    <Triggers>
                        <asp:PostBackTrigger ControlID="gdvFiles" />
                        <asp:PostBackTrigger ControlID="Button1" />
                    </Triggers>
                </asp:UpdatePanel>
            </asp:Panel>

            <p>
                <asp:Label ID="Label5" runat="server" Text="घोषणा" />
                <asp:Label ID="lblDeclaration" runat="server" Text="मी दिलेली माहिती खरी आहे." />
            </p>
            <asp:UpdatePanel ID="updpSave" runat="server">
                <ContentTemplate>
                    <asp:LinkButton ID="lnkGetOTP" runat="server" Text="ओ.टी.पी. पाठवा" OnClick="lnkGetOTP_Click" />
                    <asp:Label ID="lblTxtOtp" runat="server" Text="ओ.टी.पी." />
                    <asp:TextBox ID="txtOTP" runat="server" MaxLength="6" />
                    <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="txtOTP" FilterType="Numbers" />
                    <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" Visible="false" OnClick="btnpreview_Click" />
                    <asp:Button ID="btnSaveWarasKul" runat="server" Text="अर्ज सादर करा" Visible="false" OnClick="btnSaveWarasKul_Click" />
                    <asp:Button ID="btnCancelWaras" runat="server" Text="रद्द करा" Visible="false" OnClick="btnCancelWaras_Click" />
                </ContentTemplate>
                <Triggers>
                    <asp:PostBackTrigger ControlID="lnkGetOTP" />
                </Triggers>
            </asp:UpdatePanel>
        </div>
    </form>
</body>
</html>
