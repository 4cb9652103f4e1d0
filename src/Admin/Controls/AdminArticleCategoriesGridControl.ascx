<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdminArticleCategoriesGridControl.ascx.cs" Inherits="Portfolio.UI.Admin.Controls.AdminArticleCategoriesGridControl" %>
<div id="divInformationSuccess" runat="server" visible="false"><asp:Label ID="lblInformationSuccess" runat="server" /></div>
<div id="divInformationNotice" runat="server" visible="false"><asp:Label ID="lblInformationNotice" runat="server" /></div>
<div id="divError" runat="server" visible="false">
    <asp:ValidationSummary ID="valSum" runat="server" />
    <asp:CustomValidator ID="valCustom" runat="server" Display="None" />
</div>
<p>
    <asp:TextBox ID="txtSearchTitle" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Szukaj" OnClick="btnSearch_Click" />
    <asp:DropDownList ID="ddlCategories" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="ddlCategories_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlStatus" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="ddlStatus_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlActive" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="ddlActive_SelectedIndexChanged" />
</p>
<asp:GridView ID="gvListCategories" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    OnRowCommand="gvCategories_RowCommand" OnPageIndexChanging="gvListCategories_PageIndexChanging" OnSorting="gvListCategories_Sorting"
    OnSorted="gvListCategories_Sorted" OnRowDataBound="gvListCategories_RowDataBound">
    <Columns>
        <asp:TemplateField>
            <HeaderTemplate><asp:CheckBox ID="cbAllSelect" runat="server" AutoPostBack="true" OnCheckedChanged="cbAllSelect_CheckedChanged" /></HeaderTemplate>
            <ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" Text='<%# Eval("ArticleCategoryID") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="Name" HeaderText="Nazwa" SortExpression="Name" />
        <asp:CheckBoxField DataField="ActiveFlag" HeaderText="Aktywna" SortExpression="ActiveFlag" />
        <asp:BoundField DataField="ParentName" HeaderText="Kategoria nadrzędna" SortExpression="ParentName" />
        <asp:TemplateField HeaderText="Kolejność" SortExpression="SeqCategory">
            <ItemTemplate>
                <asp:Label ID="lblSeqCategory" runat="server" Text='<%# Eval("SeqCategory") %>' />
                <asp:ImageButton ID="imgbtnUp" runat="server" CommandName="imgbtnUp" CommandArgument='<%# Eval("ArticleCategoryID") %>' ImageUrl="~/Admin/AdminTheme/img/icons/small/up.png" AlternateText="W górę" />
                <asp:ImageButton ID="imgbtnDown" runat="server" CommandName="imgbtnDown" CommandArgument='<%# Eval("ArticleCategoryID") %>' ImageUrl="~/Admin/AdminTheme/img/icons/small/down.png" AlternateText="W dół" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:ImageButton ID="imgbtnEdit" runat="server" CommandName="imgbtnEdit" CommandArgument='<%# Eval("ArticleCategoryID") %>' ImageUrl="~/Admin/AdminTheme/img/icons/small/edit.png" AlternateText="Edytuj" />
                <asp:ImageButton ID="imgbtnDelete" runat="server" CommandName="imgbtnDelete" CommandArgument='<%# Eval("ArticleCategoryID") %>' ImageUrl="~/Admin/AdminTheme/img/icons/small/delete.png" AlternateText="Usuń" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<p>
    <asp:Label ID="lblPageSize" runat="server" AssociatedControlID="ddlPageSize" Text="Wierszy na stronie:" />
    <asp:DropDownList ID="ddlPageSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPageSize_SelectedIndexChanged" />
</p>
<asp:ImageButton ID="imgbtnAddCategory" runat="server" OnClick="imgbtnAddCategory_Click" ImageUrl="~/Admin/AdminTheme/img/icons/add.png" AlternateText="Dodaj kategorię" />
<asp:ImageButton ID="imgbtnDeleteChecked" runat="server" OnClick="imgbtnDeleteChecked_Click" ImageUrl="~/Admin/AdminTheme/img/icons/delete.png" AlternateText="Usuń zaznaczone" />
<asp:ImageButton ID="imgbtnCancel" runat="server" OnClick="imgbtnCancel_Click" ImageUrl="~/Admin/AdminTheme/img/icons/cancel.png" AlternateText="Anuluj" />
