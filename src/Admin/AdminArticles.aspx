<%@ Page Language="C#" MasterPageFile="~/Admin/AdminSite.Master" AutoEventWireup="true" CodeBehind="AdminArticles.aspx.cs" Inherits="Portfolio.UI.Admin.AdminArticles" %>
<%@ Register Src="~/Admin/Controls/AdminArticlesGridControl.ascx" TagPrefix="uc" TagName="AdminArticlesGridControl" %>
<asp:Content ID="TitleBody" ContentPlaceHolderID="TitleModulContent" runat="server">Artykuły</asp:Content>
<asp:Content ID="MainBody" ContentPlaceHolderID="SubTitleAndModulContent" runat="server">
    <form id="form1" runat="server">
        <uc:AdminArticlesGridControl ID="gvListArticlesControl" runat="server" />
    </form>
</asp:Content>
