<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_ResubmitDocs.aspx.cs" Inherits="CalroMex.frm_ResubmitDocs" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>कागदपत्रे पुन्हा सादर करा</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:ScriptManager ID="ScriptManager2" runat="server" />
        <asp:UpdateProgress ID="updProgress" runat="server" AssociatedUpdatePanelID="UdpEditDocs">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:LinkButton ID="LinkHelp" runat="server" Text="मदत" OnClientClick="document.getElementById('help').style.display='block';return false;" />
        <asp:Panel ID="help" runat="server">
            <p>तलाठी कार्यालयाने परत पाठवलेल्या अर्जाची कागदपत्रे पहा, बदला, काढा किंवा नवीन (.pdf) जोडा, नंतर "पुन्हा सादर करा" दाबा.</p>
            <input type="button" value="बंद" onclick="document.getElementById('help').style.display='none';" />
        </asp:Panel>
        <ajaxToolkit:ModalPopupExtender ID="MPEhelp" runat="server" TargetControlID="LinkHelp" PopupControlID="help" />

        <div class="pde-tab" id="tab1" title="अर्ज">
            जिल्हा: <asp:Label ID="lblDistrict" runat="server" /><asp:Label ID="lblDistrict_mob" runat="server" />
            तालुका: <asp:Label ID="lblTaluka" runat="server" /><asp:Label ID="lblTaluka_mob" runat="server" />
            गाव: <asp:Label ID="lblVillage" runat="server" /><asp:Label ID="lblVillage_mob" runat="server" /><br />
            अर्ज क्र.: <asp:Label ID="lblApplnId" runat="server" />
            फेरफार: <asp:Label ID="lblApplnType" runat="server" />
        </div>

        <div class="pde-tab" id="tab2" title="कागदपत्रे">
            <h3>जोडलेली कागदपत्रे</h3>
            <asp:GridView ID="gdvFiles" runat="server" AutoGenerateColumns="false"
                OnSelectedIndexChanged="gdvFiles_SelectedIndexChanged" OnRowCommand="gdvFiles_RowCommand" OnRowDataBound="gdvFiles_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkView" runat="server" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' Text="पहा" />
                            <asp:LinkButton ID="lnkbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Container.DataItemIndex %>' Text="काढा" OnClick="lnkbtnDelete_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:FileUpload ID="gdvFileUpload" runat="server" />
                            <asp:Button ID="btnReplace" runat="server" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' Text="बदला" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="filepath" />
                    <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                    <asp:BoundField DataField="file" />
                </Columns>
            </asp:GridView>

            <asp:Panel ID="PanelEditDocs" runat="server" Visible="false">
                <asp:UpdatePanel ID="UdpEditDocs" runat="server">
                    <ContentTemplate>
                        <asp:Label ID="lblDocSelect" runat="server" Text="कागदपत्र निवडा" />
                        <asp:DropDownList ID="ddlDocSelect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocSelect_SelectedIndexChanged" />
                        <asp:FileUpload ID="FileUpload" runat="server" accept=".pdf" />
                        <asp:Button ID="btnUploadEdit" runat="server" Text="अपलोड"
                            OnClientClick="if (document.getElementById('FileUpload').value) { pdeUploadFile('FileUpload', 'uploadeditfiles.ashx', 'btnUploadEdit'); document.getElementById('FileUpload').value = ''; return false; }"
                            OnClick="btnUploadEdit_Click" />
                        <asp:GridView ID="gdvFilesNew" runat="server" AutoGenerateColumns="false"
                            OnSelectedIndexChanged="gdvFilesNew_SelectedIndexChanged" OnRowCommand="gdvFilesNew_RowCommand" OnRowDataBound="gdvFilesNew_RowDataBound">
                            <Columns>
                                <asp:TemplateField>
                                    <ItemTemplate>
                                        <asp:LinkButton ID="lnkView" runat="server" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' Text="पहा" />
                                        <asp:LinkButton ID="lnkDelete" runat="server" CommandName="Delete" CommandArgument='<%# Container.DataItemIndex %>' Text="काढा" />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField>
                                    <ItemTemplate>
                                        <asp:FileUpload ID="gdvFileUpload" runat="server" />
                                        <asp:Button ID="btnReplace" runat="server" CommandName="Upload" CommandArgument='<%# Container.DataItemIndex %>' Text="बदला" />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="filepath" />
                                <asp:BoundField DataField="filename" HeaderText="कागदपत्र" />
                                <asp:BoundField DataField="file" />
                            </Columns>
                        </asp:GridView>
                    </ContentTemplate>
                    <Triggers>
                        <asp:PostBackTrigger ControlID="btnUploadEdit" />
                        <asp:PostBackTrigger ControlID="gdvFilesNew" />
                    </Triggers>
                </asp:UpdatePanel>
                <asp:Button ID="btnSaveDocs" runat="server" Text="पुन्हा सादर करा" OnClick="btnSaveDocs_Click" />
                <asp:Button ID="btnCancelDocs" runat="server" Text="रद्द" OnClientClick="window.close(); return false;" />
            </asp:Panel>
        </div>
    </form>
</body>
</html>
