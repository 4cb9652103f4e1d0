<%@ Page Language="C#" MasterPageFile="~/Admin/AdminSite.Master" AutoEventWireup="true" ValidateRequest="false" CodeBehind="AdminEditArticleCategory.aspx.cs" Inherits="Portfolio.UI.Admin.AdminEditArticleCategory" %>
<%@ Register Src="~/Admin/Controls/AdminEditArticleCategoryDetailsViewControl.ascx" TagPrefix="uc" TagName="AdminEditArticleCategoryDetailsViewControl" %>
<asp:Content ID="TitleBody" ContentPlaceHolderID="TitleModulContent" runat="server">Kategoria</asp:Content>
<asp:Content ID="MainBody" ContentPlaceHolderID="SubTitleAndModulContent" runat="server">
    <form id="form1" runat="server">
        <uc:AdminEditArticleCategoryDetailsViewControl ID="dvEditArticleCategoryControl" runat="server" />
    </form>
</asp:Content>
