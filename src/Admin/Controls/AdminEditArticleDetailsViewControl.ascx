<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdminEditArticleDetailsViewControl.ascx.cs" Inherits="Portfolio.UI.Admin.Controls.AdminEditArticleDetailsViewControl" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>
<div id="divSuccess" runat="server" visible="false">Artykuł został zaktualizowany.</div>
<div id="divSuccessIns" runat="server" visible="false">Artykuł został dodany.</div>
<div id="divError" runat="server" visible="false">
    <asp:ValidationSummary ID="valSum" runat="server" />
    <asp:CustomValidator ID="valCustom" runat="server" Display="None" />
</div>
<asp:DetailsView ID="dvEditArticle" runat="server" AutoGenerateRows="false">
    <Fields>
        <asp:TemplateField HeaderText="Kategoria">
            <EditItemTemplate><asp:DropDownList ID="ddlCategories" runat="server" /></EditItemTemplate>
            <InsertItemTemplate><asp:DropDownList ID="ddlCategories" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Status">
            <EditItemTemplate><asp:DropDownList ID="ddlStatus" runat="server" /></EditItemTemplate>
            <InsertItemTemplate><asp:DropDownList ID="ddlStatus" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Aktywny">
            <EditItemTemplate><asp:CheckBox ID="cbActiveFlag" runat="server" Checked='<%# Eval("ActiveFlag") %>' /></EditItemTemplate>
            <InsertItemTemplate><asp:CheckBox ID="cbActiveFlag" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Tytuł">
            <EditItemTemplate><asp:TextBox ID="txtTitle" runat="server" Text='<%# Eval("Title") %>' /></EditItemTemplate>
            <InsertItemTemplate><asp:TextBox ID="txtTitle" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Podtytuł">
            <EditItemTemplate><asp:TextBox ID="txtSubTitle" runat="server" Text='<%# Eval("SubTitle") %>' /></EditItemTemplate>
            <InsertItemTemplate><asp:TextBox ID="txtSubTitle" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Data (rrrr-mm-dd gg:mm)">
            <EditItemTemplate><asp:TextBox ID="txtRegisterDate" runat="server" Text='<%# Eval("RegisterDate", "{0:yyyy-MM-dd HH:mm}") %>' /></EditItemTemplate>
            <InsertItemTemplate><asp:TextBox ID="txtRegisterDate" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Treść">
            <EditItemTemplate><CKEditor:CKEditorControl ID="ckeText" runat="server" Text='<%# Eval("Text") %>' /></EditItemTemplate>
            <InsertItemTemplate><CKEditor:CKEditorControl ID="ckeText" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:ImageButton ID="imgbtnSave" runat="server" OnClick="imgbtnSave_Click" ImageUrl="~/Admin/AdminTheme/img/icons/save.png" AlternateText="Zapisz" />
<asp:ImageButton ID="imgbtnSaveExit" runat="server" OnClick="imgbtnSaveExit_Click" ImageUrl="~/Admin/AdminTheme/img/icons/save.png" AlternateText="Zapisz i wyjdź" />
<asp:ImageButton ID="imgbtnCancel" runat="server" OnClick="imgbtnCancel_Click" ImageUrl="~/Admin/AdminTheme/img/icons/cancel.png" AlternateText="Anuluj" />
