<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdminArticlesGridControl.ascx.cs" Inherits="Portfolio.UI.Admin.Controls.AdminArticlesGridControl" %>
<div id="divSuccess" runat="server" visible="false">Artykuł został zapisany.</div>
<div id="divSuccessDel" runat="server" visible="false">Artykuł został usunięty.</div>
<div id="divSuccessDelSel" runat="server" visible="false">Zaznaczone artykuły zostały usunięte.</div>
<div id="divError" runat="server" visible="false">
    <asp:ValidationSummary ID="valSum" runat="server" />
    <asp:CustomValidator ID="valCustom" runat="server" Display="None" />
</div>
<p>
    <asp:TextBox ID="txtSearchTitle" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="Szukaj" OnClick="btnSearch_Click" />
    <asp:DropDownList ID="ddlCategories" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="ddlCategories_SelectedIndexChanged">
        <asp:ListItem Value="">-wybierz kategorię-</asp:ListItem>
    </asp:DropDownList>
    <asp:DropDownList ID="ddlStatus" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="ddlStatus_SelectedIndexChanged">
        <asp:ListItem Value="">-wybierz status-</asp:ListItem>
    </asp:DropDownList>
    <asp:DropDownList ID="ddlActive" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="ddlActive_SelectedIndexChanged">
        <asp:ListItem Value="">-wybierz aktywność-</asp:ListItem>
    </asp:DropDownList>
</p>
<asp:GridView ID="gvListArticles" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
    OnRowCommand="gvArticles_RowCommand" OnPageIndexChanging="gvListArticles_PageIndexChanging" OnSorting="gvListArticles_Sorting"
    OnSorted="gvListArticles_Sorted" OnRowDataBound="gvListArticles_RowDataBound">
    <Columns>
        <asp:TemplateField>
            <HeaderTemplate><asp:CheckBox ID="cbAllSelect" runat="server" AutoPostBack="true" OnCheckedChanged="cbAllSelect_CheckedChanged" /></HeaderTemplate>
            <ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" Text='<%# Eval("ArticleID") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="Title" HeaderText="Tytuł" SortExpression="Title" />
        <asp:BoundField DataField="CategoryName" HeaderText="Kategoria" SortExpression="CategoryName" />
        <asp:BoundField DataField="RegisterDate" HeaderText="Data" SortExpression="RegisterDate" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
        <asp:CheckBoxField DataField="ActiveFlag" HeaderText="Aktywny" SortExpression="ActiveFlag" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:ImageButton ID="imgbtnEdit" runat="server" CommandName="imgbtnEdit" CommandArgument='<%# Eval("ArticleID") %>' ImageUrl="~/Admin/AdminTheme/img/icons/small/edit.png" AlternateText="Edytuj" />
                <asp:ImageButton ID="imgbtnDelete" runat="server" CommandName="imgbtnDelete" CommandArgument='<%# Eval("ArticleID") %>' ImageUrl="~/Admin/AdminTheme/img/icons/small/delete.png" AlternateText="Usuń" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<p>
    <asp:Label ID="lblPageSize" runat="server" AssociatedControlID="ddlPageSize" Text="Wierszy na stronie:" />
    <asp:DropDownList ID="ddlPageSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPageSize_SelectedIndexChanged" />
</p>
<asp:ImageButton ID="imgbtnAddArticle" runat="server" OnClick="imgbtnAddArticle_Click" ImageUrl="~/Admin/AdminTheme/img/icons/add.png" AlternateText="Dodaj artykuł" />
<asp:ImageButton ID="imgbtnDeleteChecked" runat="server" OnClick="imgbtnDeleteChecked_Click" ImageUrl="~/Admin/AdminTheme/img/icons/delete.png" AlternateText="Usuń zaznaczone" />
<asp:ImageButton ID="imgbtnCancel" runat="server" OnClick="imgbtnCancel_Click" ImageUrl="~/Admin/AdminTheme/img/icons/cancel.png" AlternateText="Anuluj" />
