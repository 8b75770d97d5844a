<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_GenApplication.aspx.cs" Inherits="CalroMex.frm_GenApplication" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>सामान्य अर्ज</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:HiddenField ID="hfbtnsave" runat="server" />
        <p>
            जिल्हा <asp:Label ID="lblDistrict" runat="server" /> तालुका <asp:Label ID="lblTaluka" runat="server" /> गाव <asp:Label ID="lblVillage" runat="server" />
            अर्ज क्र. <span id="pdeApplnId"></span>
        </p>

        <div class="pde-tab" id="tab1">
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
            <p>मोबाईल <asp:TextBox ID="txtApplicantMob" runat="server" MaxLength="10" />
                ई-मेल <asp:TextBox ID="txtApplicantEmail" runat="server" /></p>
            <asp:Button ID="btnNext1" runat="server" Text="पुढे" OnClick="btnNext1_Click" />
        </div>

        <div class="pde-tab" id="tab2">
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <p>दुरूस्तीचा प्रकार
                        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="corrtype" Text="कलम १५५ नावात दुरूस्ती" Checked="true" />
                        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="corrtype" Text="कलम १५५ क्षेत्र दुरूस्ती" />
                        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="corrtype" Text="कलम १५५ ७/१२ मधील इतर भागात दुरूस्ती" />
                    </p>
                    <p>सर्वे क्रमांक <asp:TextBox ID="txtNavaneshodha" runat="server" />
                        <asp:Button ID="BtnSearchKhatedar" runat="server" Text="शोधा" OnClick="BtnSearchKhatedar_Click" /></p>
                    <p><asp:Label ID="lblSubSurvey" runat="server" Text="सर्वे / उपविभाग" Visible="false" />
                        <asp:DropDownList ID="ddlSubSurvey" runat="server" AutoPostBack="true" Visible="false" OnSelectedIndexChanged="ddlSubSurvey_SelectedIndexChanged" />
                        <asp:Label ID="lblKhatedarKhata" runat="server" Text="खातेदार (खाता क्रमांक)" Visible="false" />
                        <asp:DropDownList ID="ddlKhatedarKhata" runat="server" AutoPostBack="true" Visible="false" OnSelectedIndexChanged="ddlKhatedarKhata_SelectedIndexChanged" />
                        <asp:Button ID="btnMore" runat="server" Text="सामाईक खातेदार" Visible="false" OnClick="btnMore_Click" /></p>

                    <asp:Panel ID="panelName" runat="server" Visible="false">
                        <asp:Panel ID="panelAllName" runat="server">
                            <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                                <ContentTemplate>
                                    <asp:GridView ID="gdvAllName" runat="server" OnRowEditing="gdvAllName_RowEditing" OnRowDataBound="gdvAllName_RowDataBound"
                                        OnRowUpdating="gdvAllName_RowUpdating" OnRowCancelingEdit="gdvAllName_RowCancelingEdit" OnRowCommand="gdvAllName_RowCommand"
                                        OnRowDeleting="gdvAllName_RowDeleting" OnDataBound="gdvAllName_DataBound" OnSelectedIndexChanged="gdvAllName_SelectedIndexChanged">
                                        <Columns>
                                            <asp:CommandField ShowEditButton="true" />
                                            <asp:CommandField ShowDeleteButton="true" />
                                        </Columns>
                                    </asp:GridView>
                                    <asp:LinkButton ID="lnkBtnEditAllName" runat="server" Text="सुधारित नाव भरा" OnClick="lnkBtnEditAllName_Click" />
                                    <div class="edit-div dnames">
                                        <asp:TextBox ID="txtCorrFname" runat="server" placeholder="सुधारित प्रथम नाव" />
                                        <asp:TextBox ID="txtCorrMname" runat="server" placeholder="सुधारित वडील/पतीचे नाव" />
                                        <asp:TextBox ID="txtCorrLname" runat="server" placeholder="सुधारित आडनाव" />
                                        <asp:TextBox ID="txtCorrTopanName" runat="server" placeholder="सुधारित टोपण नाव" />
                                    </div>
                                    <asp:Button ID="btnSaveName" runat="server" Text="नाव जतन करा" Visible="false" OnClick="btnSaveName_Click" />
                                </ContentTemplate>
                            </asp:UpdatePanel>
                            <asp:Button ID="btnSaveAllName" runat="server" Text="नावातील दुरूस्ती साठवा" OnClick="btnSaveAllName_Click" />
                        </asp:Panel>
                    </asp:Panel>

                    <asp:Panel ID="panelKhatedarName" runat="server" Visible="false">
                        <asp:Panel ID="panelKhatedarNameArea" runat="server">
                            <asp:GridView ID="gdvKhatedarNameArea" runat="server" OnRowEditing="gdvKhatedarNameArea_RowEditing" OnRowDataBound="gdvKhatedarNameArea_RowDataBound"
                                OnRowUpdating="gdvKhatedarNameArea_RowUpdating" OnRowCancelingEdit="gdvKhatedarNameArea_RowCancelingEdit" OnRowCommand="gdvKhatedarNameArea_RowCommand"
                                OnRowDeleting="gdvKhatedarNameArea_RowDeleting" OnDataBound="gdvKhatedarNameArea_DataBound" OnSelectedIndexChanged="gdvKhatedarNameArea_SelectedIndexChanged">
                                <Columns>
                                    <asp:CommandField ShowEditButton="true" />
                                    <asp:CommandField ShowDeleteButton="true" />
                                </Columns>
                            </asp:GridView>
                            <asp:Button ID="btnSaveKhatedarArea" runat="server" Text="क्षेत्र दुरूस्ती साठवा" OnClick="btnSaveKhatedarArea_Click" />
                        </asp:Panel>
                    </asp:Panel>

                    <asp:UpdatePanel ID="UpdatePanel6" runat="server" Visible="false">
                        <ContentTemplate>
                            <div class="tapshil">दुरूस्तीचा तपशील <asp:TextBox ID="txtDurustiTapshil" runat="server" /></div>
                            <asp:Button ID="btnSaveEtar" runat="server" Text="तपशील साठवा" OnClick="btnSaveEtar_Click" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:Button ID="btnNext2" runat="server" Text="पुढे" OnClick="btnNext2_Click" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>

        <div class="pde-tab" id="tab3">
            <asp:Panel ID="PanelUploadDocs" runat="server">
                <p><asp:Label ID="lblDoc1" runat="server" Text="अर्ज" /> <asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Label ID="StatusLabel1" runat="server" Visible="false" /></p>
                <p><asp:Label ID="lblDoc4" runat="server" Text="ओळखपत्र" /> <asp:FileUpload ID="FileUpload4" runat="server" /> <asp:Label ID="StatusLabel4" runat="server" Visible="false" /></p>
                <asp:Button ID="btnUpload" runat="server" Text="अपलोड करा" OnClick="btnUpload_Click" />
            </asp:Panel>
            <asp:Panel ID="EditPanel" runat="server" Visible="false">
                कागदपत्र <asp:DropDownList ID="DdlFileSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DdlFileSelect_SelectedIndexChanged" />
                <asp:Button ID="BtnUploadEdit" runat="server" Text="यादी ताजी करा" OnClick="BtnUploadEdit_Click" />
                <asp:GridView ID="gdvEditFiles" runat="server" AutoGenerateColumns="false" OnRowCommand="gdvEditFiles_RowCommand" OnRowDataBound="gdvEditFiles_RowDataBound">
                    <Columns>
                        <asp:ButtonField CommandName="Select" Text="पहा" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:FileUpload ID="GridviewFileUpload" runat="server" />
                                <asp:Button ID="btnGridUpload" runat="server" Text="अपलोड करा" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="filepath" />
                        <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                        <asp:BoundField DataField="file" />
                        <asp:ButtonField CommandName="Delete" Text="काढा" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
        </div>

        <div class="pde-tab" id="tab4">
            <asp:UpdatePanel ID="updpSave" runat="server">
                <ContentTemplate>
                    <p>मी घोषित करतो/करते की वरील माहिती खरी आहे.
                        <asp:CheckBox ID="chkBoxAccept" runat="server" Text="मान्य" Enabled="false" />
                        <asp:CheckBox ID="chkBoxReject" runat="server" Text="अमान्य" Enabled="false" /></p>
                    <asp:LinkButton ID="lnkGetOTP" runat="server" Text="ओ.टी.पी. पाठवा" OnClick="lnkGetOTP_Click" />
                    <asp:Label ID="lblTxtOtp" runat="server" Text="ओ.टी.पी." style="display: none" />
                    <asp:TextBox ID="txtOTP" runat="server" MaxLength="6" style="display: none" />
                    <asp:Button ID="btnpreview" runat="server" Text="पूर्वावलोकन" Visible="false" OnClick="btnpreview_Click" />
                    <asp:Button ID="btnSaveCorrEntry" runat="server" Text="अर्ज सादर करा" Visible="false" OnClick="btnSaveCorrEntry_Click" />
                    <asp:Button ID="btnCancelEntry" runat="server" Text="रद्द करा" Visible="false" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </form>
</body>
</html>
