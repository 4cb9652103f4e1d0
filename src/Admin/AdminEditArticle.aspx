<%@ Page Language="C#" MasterPageFile="~/Admin/AdminSite.Master" AutoEventWireup="true" ValidateRequest="false" CodeBehind="AdminEditArticle.aspx.cs" Inherits="Portfolio.UI.Admin.AdminEditArticle" %>
<%@ Register Src="~/Admin/Controls/AdminEditArticleDetailsViewControl.ascx" TagPrefix="uc" TagName="AdminEditArticleDetailsViewControl" %>
<asp:Content ID="TitleBody" ContentPlaceHolderID="TitleModulContent" runat="server">Artykuł</asp:Content>
<asp:Content ID="MainBody" ContentPlaceHolderID="SubTitleAndModulContent" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <uc:AdminEditArticleDetailsViewControl ID="dvEditArticleControl" runat="server" />
    </form>
</asp:Content>
