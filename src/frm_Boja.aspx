<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_Boja.aspx.cs" Inherits="CalroMex.frm_Boja" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>बोजा / गहाण खत</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hfbtnsave" runat="server" />
        <asp:UpdateProgress ID="updProgress" runat="server">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:LinkButton ID="LinkHelp" runat="server" Text="मदत" />
        <ajaxToolkit:ModalPopupExtender ID="MPEhelp" runat="server" TargetControlID="LinkHelp" PopupControlID="help" CancelControlID="btnHelp" />
        <asp:Panel ID="help" runat="server">
            <p>बोजा: खातेदार, सर्व्हे नंबर व बोजाचा तपशील भरा, कागदपत्रे अपलोड करा, ओ.टी.पी. ने अर्ज सादर करा.</p>
            <asp:Button ID="btnHelp" runat="server" Text="बंद" />
        </asp:Panel>
        <p>
            जिल्हा: <asp:Label ID="lblDistrict" runat="server" />
            तालुका: <asp:Label ID="lblTaluka" runat="server" />
            गाव: <asp:Label ID="lblVillage" runat="server" />
            अर्ज क्र.: <span id="pdeApplnId"></span>
        </p>

        <div class="pde-tab" id="tab1" title="अर्जदार">
            प्रथम नाव <asp:TextBox ID="txtApplicantFName" runat="server" />
            वडील/पतीचे नाव <asp:TextBox ID="txtApplicantMName" runat="server" />
            आडनाव <asp:TextBox ID="txtApplicantLName" runat="server" />
            टोपण नाव <asp:TextBox ID="txtApplicantTopanName" runat="server" /><br />
            First name <asp:TextBox ID="txtApplicantFNameEn" runat="server" />
            Middle name <asp:TextBox ID="txtApplicantMNameEn" runat="server" />
            Last name <asp:TextBox ID="txtApplicantLNameEn" runat="server" />
            Nick name <asp:TextBox ID="txtApplicantTopanNameEn" runat="server" /><br />
            ई-मेल <asp:TextBox ID="txtApplicantEmail" runat="server" />
            मोबाईल <asp:TextBox ID="txtApplicantMob" runat="server" MaxLength="10" />
            <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtApplicantMob" FilterType="Numbers" />
            अर्ज दिनांक <asp:TextBox ID="txtAplnDate" runat="server" ReadOnly="true" />
            <asp:ScriptManager ID="ScriptManager2" runat="server" />
            <asp:Button ID="btnNext1" runat="server" Text="पुढे" OnClick="btnNext1_Click" />
        </div>

        <div class="pde-tab" id="tab2" title="खातेदार व बोजा">
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    खाता क्रमांक / नाव <asp:TextBox ID="txtNavaneshodha" runat="server" />
                    <asp:Button ID="BtnSearchKhatedar" runat="server" Text="शोधा" OnClick="BtnSearchKhatedar_Click" />
                    <span id="lblSelectKhatedar" runat="server" visible="false">खातेदार निवडा</span>
                    <asp:DropDownList ID="ddlKhatedar" runat="server" AutoPostBack="true" Visible="false" OnSelectedIndexChanged="ddlKhatedar_SelectedIndexChanged" />
                    <asp:Label ID="lblKhatedarName" runat="server" Visible="false" />
                    <div id="divBojatype" runat="server" visible="false">
                        <asp:RadioButton ID="rdoVyaktigat" runat="server" GroupName="bojatype" Text="वैयक्तिक" Checked="true" AutoPostBack="true" OnCheckedChanged="rdoBojaType_CheckedChanged" />
                        <asp:RadioButton ID="rdoSamaik" runat="server" GroupName="bojatype" Text="सामाईक" AutoPostBack="true" OnCheckedChanged="rdoBojaType_CheckedChanged" />
                    </div>
                    <div id="divSamaikBoja" runat="server">
                        <span id="lblOwnerKhataNo" runat="server" visible="false">खातेदार व खाता क्रमांक</span>
                        <asp:Panel ID="PanelgdvKhatedarNos" runat="server" Visible="false">
                            <asp:GridView ID="gdvKhatedarNos" runat="server" AutoGenerateColumns="true" OnSelectedIndexChanged="gdvKhatedarNos_SelectedIndexChanged">
                                <Columns>
                                    <asp:CommandField ShowSelectButton="true" SelectText="निवडा" />
                                    <asp:TemplateField Visible="false">
                                        <HeaderTemplate><asp:CheckBox ID="chkBoxSelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll_CheckedChanged" /></HeaderTemplate>
                                        <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelect_CheckedChanged" /></ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </asp:Panel>
                        <span id="lblKhataSurveynos" runat="server" visible="false">सर्व्हे नंबर</span>
                        <asp:Panel ID="PanelgdvKhatedarPin" runat="server" Visible="false">
                            <asp:GridView ID="gdvKhatedarPin" runat="server" AutoGenerateColumns="true">
                                <Columns>
                                    <asp:TemplateField>
                                        <HeaderTemplate><asp:CheckBox ID="chkBoxSelectAll1" runat="server" AutoPostBack="true" OnCheckedChanged="chkBoxSelectAll1_CheckedChanged" /></HeaderTemplate>
                                        <ItemTemplate><asp:CheckBox ID="chkBoxSelect" runat="server" OnCheckedChanged="chkBoxSelect_CheckedChanged1" /></ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </asp:Panel>
                        <span id="lblSelectKhatedarNames" runat="server" visible="false">निवडलेले खातेदार:</span>
                        <asp:Label ID="lblKhatedarStr" runat="server" Visible="false" />
                        <asp:Button ID="btnAddSurvey" runat="server" Text="सर्व्हे नंबर जोडा" Visible="false" OnClick="btnAddSurvey_Click" />
                    </div>
                    <span id="lblSelectedSurvey" runat="server">निवडलेले सर्व्हे नंबर</span>
                    <asp:Panel ID="PanelgdvSelectedPins" runat="server" Visible="false">
                        <asp:GridView ID="gdvSelectedPins" runat="server" AutoGenerateColumns="true"
                            OnRowEditing="gdvSelectedPins_RowEditing" OnRowUpdating="gdvSelectedPins_RowUpdating" OnRowCancelingEdit="gdvSelectedPins_RowCancelingEdit"
                            OnRowDeleting="gdvSelectedPins_RowDeleting" OnRowCommand="gdvSelectedPins_RowCommand" OnRowDataBound="gdvSelectedPins_RowDataBound">
                            <Columns>
                                <asp:CommandField ShowEditButton="true" EditText="बदला" UpdateText="साठवा" CancelText="रद्द" />
                                <asp:CommandField ShowDeleteButton="true" DeleteText="काढा" />
                                <asp:TemplateField HeaderText="एकूण क्षेत्र">
                                    <ItemTemplate><%# Eval("total_area") %></ItemTemplate>
                                    <EditItemTemplate><asp:TextBox ID="txtTotalArea" runat="server" Text='<%# Eval("total_area") %>' /></EditItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="बोजा क्षेत्र">
                                    <ItemTemplate><%# Eval("boja_area") %></ItemTemplate>
                                    <EditItemTemplate><asp:TextBox ID="txtBojaArea" runat="server" Text='<%# Eval("boja_area") %>' /></EditItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                    </asp:Panel>
                    <asp:Button ID="btnNext2" runat="server" Text="पुढे" OnClick="btnNext2_Click" />
                </ContentTemplate>
            </asp:UpdatePanel>

            <asp:UpdatePanel ID="updpSelection" runat="server">
                <ContentTemplate>
                    <asp:RadioButton ID="rdoBoja" runat="server" GroupName="boxtype" Text="बोजा" Checked="true" AutoPostBack="true" OnCheckedChanged="rdBoxType_CheckedChanged" />
                    <asp:RadioButton ID="rdoGahankhat" runat="server" GroupName="boxtype" Text="गहाण खत" AutoPostBack="true" OnCheckedChanged="rdBoxType_CheckedChanged" />
                    <div id="divGahankhat" runat="server" visible="false">
                        दुय्यम निबंधक कार्यालय <asp:DropDownList ID="ddlSRONames" runat="server" />
                        दस्त क्रमांक <asp:TextBox ID="txtDocNo" runat="server" />
                    </div>
                    <span id="lblddlBojaType" runat="server">बोजाचा प्रकार</span>
                    <asp:DropDownList ID="ddlBojaType" runat="server"><asp:ListItem Value="0">---निवडा---</asp:ListItem></asp:DropDownList>
                    दिनांक (dd/MM/yyyy) <asp:TextBox ID="txtBojaDate" runat="server" />
                    बँकेचे नाव <asp:TextBox ID="txtBankName" runat="server" />
                    बँकेचा पत्ता <asp:TextBox ID="txtBankAdd" runat="server" />
                    रक्कम <asp:TextBox ID="txtBojAmt" runat="server" />
                    <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="txtBojAmt" FilterType="Numbers, Custom" ValidChars="." />
                    जावक क्रमांक <asp:TextBox ID="txtOurwardNo" runat="server" />
                    तपशील <asp:TextBox ID="txtBojaDetails" runat="server" TextMode="MultiLine" />
                    <asp:Button ID="btnNext3" runat="server" Text="पुढे" OnClick="btnNext3_Click" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>

        <div class="pde-tab" id="tab3" title="कागदपत्रे व सादरीकरण">
            <asp:Panel ID="PanelUploadDocs" runat="server">
                <asp:Label ID="lblfileinfo" runat="server" Text="फक्त .pdf फाइल" />
                <asp:Label ID="lblDoc1" runat="server" Text="कर्ज मंजुरी पत्र" />
                <asp:FileUpload ID="FileUpload1" runat="server" />
                <asp:Label ID="StatusLabel1" runat="server" Visible="false" />
                <asp:Label ID="lblDoc3" runat="server" Text="ओळखपत्र" />
                <asp:FileUpload ID="FileUpload3" runat="server" />
                <asp:Label ID="StatusLabel3" runat="server" Visible="false" />
                <asp:Button ID="btnUpload" runat="server" Text="अपलोड" OnClick="btnUpload_Click" />
            </asp:Panel>
            <asp:Panel ID="PanelEditDocs" runat="server" Visible="false">
                <asp:UpdatePanel ID="UdpEditDocs" runat="server">
                    <ContentTemplate>
                        <asp:Label ID="Label1" runat="server" Text="अपलोड केलेली कागदपत्रे" />
                        <asp:Label ID="lblDocSelect" runat="server" Text="कागदपत्र निवडा" />
                        <asp:DropDownList ID="ddlDocSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocSelect_SelectedIndexChanged" />
                        <asp:FileUpload ID="FileUpload" runat="server" onchange="pdeUploadFile('FileUpload', 'uploadeditfiles.ashx', 'btnUploadEdit');" />
                        <asp:Button ID="btnUploadEdit" runat="server" Text="अपलोड" OnClick="btnUploadEdit_Click" />
                        <asp:GridView ID="gdvFiles" runat="server" AutoGenerateColumns="false"
                            OnSelectedIndexChanged="gdvFiles_SelectedIndexChanged" OnRowCommand="gdvFiles_RowCommand" OnRowDataBound="gdvFiles_RowDataBound">
                            <Columns>
                                <asp:ButtonField CommandName="Select" Text="पहा" />
                                <asp:ButtonField CommandName="Delete" Text="काढा" />
                                <asp:TemplateField>
                                    <ItemTemplate>
                                        <asp:FileUpload ID="gdvFileUpload" runat="server" />
                                        <asp:Button runat="server" Text="अपलोड" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                                <asp:BoundField DataField="filepath" />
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
            <asp:Label ID="lblDeclaration" runat="server" Text="मी दिलेली माहिती खरी असल्याचे जाहीर करतो/करते." />
            <asp:UpdatePanel ID="updpSave" runat="server">
                <ContentTemplate>
                    <asp:RadioButton ID="chkBoxAccept" runat="server" GroupName="declaration" Text="मान्य" Enabled="false" />
                    <asp:RadioButton ID="chkBoxReject" runat="server" GroupName="declaration" Text="अमान्य" Checked="true" Enabled="false" />
                    <asp:LinkButton ID="lnkGetOTP" runat="server" Text="ओ.टी.पी. पाठवा" OnClick="lnkGetOTP_Click" />
                    <asp:Label ID="lblTxtOtp" runat="server" Text="ओ.टी.पी." style="display:none" />
                    <asp:TextBox ID="txtOTP" runat="server" style="display:none" />
                    <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" Visible="false" OnClick="btnpreview_Click" />
                    <asp:Button ID="btnSaveBoja" runat="server" Text="अर्ज सादर करा" Visible="false" OnClick="btnSaveBoja_Click" />
                    <asp:Button ID="btnCancel" runat="server" Text="रद्द" Visible="false" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </form>
</body>
</html>
