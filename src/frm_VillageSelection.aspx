<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frm_VillageSelection.aspx.cs" Inherits="CalroMex.frm_VillageSelection" EnableEventValidation="true" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>PDE</title><script src="Scripts/pde.js"></script></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Button ID="newapln" runat="server" Text="नवीन अर्ज" OnClick="newapln_Click" />
        <asp:Button ID="btnShowSubmitted" runat="server" Text="सादर केलेले अर्ज" OnClick="btnShowSubmitted_Click" />
        <asp:Button ID="btnShowDrafts" runat="server" Text="अर्जाचा मसुदा" OnClick="btnShowDrafts_Click" />
        <asp:Button ID="btnShowReSubmitted" runat="server" Text="अर्ज दुरुस्ती" OnClick="btnShowReSubmitted_Click" />
        <asp:Button ID="btnRejectedAfter3Month" runat="server" Text="व्यपगत अर्ज" OnClick="btnRejectedAfter3Month_Click" />
        <asp:Button ID="Usermnl" runat="server" Text="User manual" OnClick="Usermnl_Click" />
        <asp:Button ID="faqbtn" runat="server" Text="FAQ" OnClick="FAQ_Click" />
        <asp:Button ID="lgtbtn" runat="server" Text="Logout" OnClick="lgtbtn_Click" />
        <asp:UpdateProgress ID="updProgress" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <p>
                    <asp:Label ID="lblUsername" runat="server" />
                    <asp:Label ID="lblFullname" runat="server" />
                    <asp:Label ID="lblDate" runat="server" />
                </p>
                <asp:Panel ID="gavpnl" runat="server" Visible="false">
                    <span id="lblSelectDist" runat="server" style="display: none">जिल्हा</span>
                    <asp:DropDownList ID="ddlDistrict" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddldist_SelectedIndexChanged" OnTextChanged="ddldist_TextChanged" />
                    <span id="lblSelectTal" runat="server" style="display: none">तालुका</span>
                    <asp:DropDownList ID="ddlTaluka" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddltal_SelectedIndexChanged" OnTextChanged="ddltal_TextChanged" />
                    गाव
                    <asp:DropDownList ID="ddlVillage" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddlvilg_SelectedIndexChanged" OnTextChanged="ddlvilg_TextChanged" />
                    <asp:Panel ID="bank" runat="server" Visible="false">
                        <asp:DropDownList ID="ddlMutname" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlferfar_SelectedIndexChanged" OnTextChanged="ddlferfar_TextChanged">
                            <asp:ListItem Value="0" Text="---फेरफार निवडा---" />
                            <asp:ListItem Value="5" Text="वारस" />
                            <asp:ListItem Value="7" Text="बोजा कमी करणे" />
                            <asp:ListItem Value="33" Text="अ.पा.क. शेरा कमी करणे" />
                            <asp:ListItem Value="55" Text="विश्वस्तांची नावे बदलणे" />
                        </asp:DropDownList>
                        <asp:Button ID="btnEkrar_3" runat="server" Text="इकरार" OnClick="btnEkrar_3_Click" />
                        <asp:Button ID="btnAddBoja_2" runat="server" Text="बोजा" OnClick="btnAddBoja_2_Click" />
                        <%-- बोजा कमी करणे, अ.पा.क. and विश्वस्त have no _Click of their own: btnAddBoja_2_Click clears the session for them as the other buttons' handlers do, so each starts a new application --%>
                        <asp:Button ID="btnRemoveBoja_7" runat="server" Text="बोजा कमी करणे" OnClick="btnAddBoja_2_Click" />
                        <asp:Button ID="btnVras_5" runat="server" Text="वारस" OnClick="btnVras_5_Click" />
                        <asp:Button ID="btnMayat_25" runat="server" Text="मयताचे नाव कमी करणे" />
                        <asp:Button ID="btnApak_33" runat="server" Text="अ.पा.क. शेरा कमी करणे" OnClick="btnAddBoja_2_Click" />
                        <asp:Button ID="btnAkume_28" runat="server" Text="ए.कु.मॅ. शेरा कमी करणे" OnClick="btnAkume_28_Click" />
                        <asp:Button ID="btnVish_55" runat="server" Text="विश्वस्तांची नावे बदलणे" OnClick="btnAddBoja_2_Click" />
                        <asp:Button ID="btnPersonalInfo_701" runat="server" Text="खातेदार सविस्तर माहिती" OnClick="btnPersonalInfo_701_Click" />
                        <asp:Button ID="btnGen_700" runat="server" Text="सामान्य अर्ज" OnClick="btnGen_700_Click" />
                        <asp:Button ID="btnVarasKul_71" runat="server" Text="वारस कुळ" OnClick="btnVarasKul_71_Click" />
                        <asp:Button ID="btnKulacheNavKamiKarne_704" runat="server" Text="मयत कुळाचे नाव कमी करणे" OnClick="btnKulacheNavKamiKarne_704_Click" />
                    </asp:Panel>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:Panel ID="PanelDashboardGrid" runat="server">
            <asp:Label ID="lstlbl" runat="server" />
            <asp:ListView ID="lstViewDashboard" runat="server" DataKeyNames="application_id"
                OnSelectedIndexChanged="lstViewDashboard_SelectedIndexChanged" OnItemCommand="lstViewDashboard_ItemCommand"
                OnItemEditing="lstViewDashboard_ItemEditing" OnPagePropertiesChanging="lstViewDashboard_PagePropertiesChanging"
                OnDataBound="lstViewDashboard_DataBound" OnItemDataBound="lstViewDashboard_ItemDataBound" OnSorting="lstViewDashboard_Sorting">
                <LayoutTemplate>
                    <table id="tblDashboard">
                        <tr>
                            <th>अर्ज क्र.</th><th>अर्ज दिनांक</th><th>फेरफार</th><th>जिल्हा</th><th>तालुका</th><th>गाव</th><th>स्थिती</th>
                            <th id="lbl_s_date1" runat="server">दिनांक</th>
                            <th id="thlnkChkStatus" runat="server">फेरफार स्थिती</th>
                            <th id="viewColl" runat="server">अर्ज स्थिती</th>
                            <th id="editColl" runat="server">दुरुस्ती</th>
                            <th id="printcoll" runat="server">प्रिंट</th>
                        </tr>
                        <tr id="itemPlaceholder" runat="server" />
                    </table>
                    <asp:DataPager ID="DataPager1" runat="server" PageSize="10">
                        <Fields><asp:NumericPagerField /></Fields>
                    </asp:DataPager>
                </LayoutTemplate>
                <ItemTemplate>
                    <tr>
                        <td><asp:Label ID="lbl_applicationid" runat="server" Text='<%# Eval("application_id") %>' /></td>
                        <td><%# Eval("appln_date") %></td>
                        <td><asp:Label ID="lbl_mutname" runat="server" Text='<%# Eval("mut_name") %>' /></td>
                        <td><asp:Label ID="lbl_districtname" runat="server" Text='<%# Eval("district_name") %>' /></td>
                        <td><asp:Label ID="lbl_talukaname" runat="server" Text='<%# Eval("taluka_name") %>' /></td>
                        <td><asp:Label ID="lbl_villagename" runat="server" Text='<%# Eval("village_name") %>' /></td>
                        <td><%# Eval("status_msg") %></td>
                        <td id="lbl_s_date2" runat="server"><%# Eval("s_date") %></td>
                        <td id="tdlnkChkStatus" runat="server"><asp:LinkButton ID="lnkChkStatus" runat="server" CommandName="cmd_status_msg" CommandArgument='<%# Container.DataItemIndex %>' Text="फेरफार स्थिती" /></td>
                        <td id="viewCell" runat="server"><asp:LinkButton ID="lnkView" runat="server" CommandName="CheckStatus" CommandArgument='<%# Container.DataItemIndex %>' Text="स्थिती" /></td>
                        <td id="editCell" runat="server">
                            <asp:LinkButton ID="lnkEdit" runat="server" CommandName="EditEntry" CommandArgument='<%# Container.DataItemIndex %>' Text="Edit" />
                            <asp:LinkButton ID="lnkEditDocs" runat="server" CommandName="EditDocs" CommandArgument='<%# Container.DataItemIndex %>' Text="कागदपत्रे" />
                        </td>
                        <td id="printCell" runat="server"><asp:LinkButton ID="lnkPrint" runat="server" CommandName="PrintEntry" CommandArgument='<%# Container.DataItemIndex %>' Text="Print" /></td>
                    </tr>
                </ItemTemplate>
                <EmptyDataTemplate>अर्ज नाहीत</EmptyDataTemplate>
            </asp:ListView>
        </asp:Panel>
        <asp:Label ID="lblusertotal" runat="server" />
        <asp:Label ID="lbluser" runat="server" />
    </form>
</body>
</html>
