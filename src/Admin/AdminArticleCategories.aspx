<%@ Page Language="C#" MasterPageFile="~/Admin/AdminSite.Master" AutoEventWireup="true" CodeBehind="AdminArticleCategories.aspx.cs" Inherits="Portfolio.UI.Admin.AdminArticleCategories" %>
<%@ Register Src="~/Admin/Controls/AdminArticleCategoriesGridControl.ascx" TagPrefix="uc" TagName="AdminArticleCategoriesGridControl" %>
<asp:Content ID="TitleBody" ContentPlaceHolderID="TitleModulContent" runat="server">Kategorie</asp:Content>
<asp:Content ID="MainBody" ContentPlaceHolderID="SubTitleAndModulContent" runat="server">
    <form id="form1" runat="server">
        <uc:AdminArticleCategoriesGridControl ID="gvListArticleCategoriesControl" runat="server" />
    </form>
</asp:Content>
