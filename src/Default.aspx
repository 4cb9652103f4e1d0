<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Portfolio.UI._Default" %>
<asp:Content ID="MenuTopBody" ContentPlaceHolderID="MenuTopContent" runat="server">
    <asp:Menu ID="MenuTop" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuTop_MenuItemClick" />
</asp:Content>
<asp:Content ID="MainBody" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="lblArticleTitle" runat="server" /></h2>
    <asp:Label ID="lblArticleText" runat="server" />
    <h3><asp:Label ID="lblSubArticleTitle" runat="server" /></h3>
    <asp:Label ID="lblSubArticleText" runat="server" />
</asp:Content>
