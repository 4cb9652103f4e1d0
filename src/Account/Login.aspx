<%@ Page Title="Logowanie" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Portfolio.UI.Account.Login" %>
<asp:Content ID="MainBody" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Logowanie</h2>
    <asp:Login ID="LoginUser" runat="server" />
    <asp:HyperLink ID="RegisterHyperLink" runat="server">Zarejestruj się</asp:HyperLink>
</asp:Content>
