<%@ Page Language="C#" MasterPageFile="~/Admin/AdminSite.Master" AutoEventWireup="true" CodeBehind="adminmain.aspx.cs" Inherits="Portfolio.UI.Admin.adminmain" %>
<asp:Content ID="TitleBody" ContentPlaceHolderID="TitleModulContent" runat="server">Panel administracyjny</asp:Content>
<asp:Content ID="MainBody" ContentPlaceHolderID="SubTitleAndModulContent" runat="server">
    <ul>
        <li><a href="AdminArticles.aspx">Artykuły</a></li>
        <li><a href="AdminArticleCategories.aspx">Kategorie</a></li>
        <li><a href="../Default.aspx">Strona główna</a></li>
    </ul>
</asp:Content>
