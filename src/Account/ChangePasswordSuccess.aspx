<%@ Page Title="Zmiana hasła" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="Portfolio.UI.Account.ChangePasswordSuccess" %>
<asp:Content ID="MainBody" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Zmiana hasła</h2>
    <p>Hasło zostało zmienione.</p>
</asp:Content>
