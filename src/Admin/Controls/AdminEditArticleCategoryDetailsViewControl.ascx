<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdminEditArticleCategoryDetailsViewControl.ascx.cs" Inherits="Portfolio.UI.Admin.Controls.AdminEditArticleCategoryDetailsViewControl" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>
<div id="divInformationSuccess" runat="server" visible="false"><asp:Label ID="lblInformationSuccess" runat="server" /></div>
<div id="divInformationNotice" runat="server" visible="false"><asp:Label ID="lblInformationNotice" runat="server" /></div>
<div id="divError" runat="server" visible="false">
    <asp:ValidationSummary ID="valSum" runat="server" />
    <asp:CustomValidator ID="valCustom" runat="server" Display="None" />
</div>
<asp:DetailsView ID="dvEditCategory" runat="server" AutoGenerateRows="false">
    <Fields>
        <asp:TemplateField HeaderText="Kategoria nadrzędna">
            <EditItemTemplate>
                <asp:DropDownList ID="ddlCategories" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="">-brak kat. nadrzędnej-</asp:ListItem></asp:DropDownList>
            </EditItemTemplate>
            <InsertItemTemplate>
                <asp:DropDownList ID="ddlCategories" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="">-brak kat. nadrzędnej-</asp:ListItem></asp:DropDownList>
            </InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Status">
            <EditItemTemplate><asp:DropDownList ID="ddlStatus" runat="server" /></EditItemTemplate>
            <InsertItemTemplate><asp:DropDownList ID="ddlStatus" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Aktywna">
            <EditItemTemplate><asp:CheckBox ID="cbActiveFlag" runat="server" Checked='<%# Eval("ActiveFlag") %>' /></EditItemTemplate>
            <InsertItemTemplate><asp:CheckBox ID="cbActiveFlag" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Nazwa">
            <EditItemTemplate><asp:TextBox ID="txtTitle" runat="server" Text='<%# Eval("Name") %>' /></EditItemTemplate>
            <InsertItemTemplate><asp:TextBox ID="txtTitle" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="Opis">
            <EditItemTemplate><CKEditor:CKEditorControl ID="ckeText" runat="server" Text='<%# Eval("Description") %>' /></EditItemTemplate>
            <InsertItemTemplate><CKEditor:CKEditorControl ID="ckeText" runat="server" /></InsertItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:ImageButton ID="imgbtnSave" runat="server" OnClick="imgbtnSave_Click" ImageUrl="~/Admin/AdminTheme/img/icons/save.png" AlternateText="Zapisz" />
<asp:ImageButton ID="imgbtnSaveExit" runat="server" OnClick="imgbtnSaveExit_Click" ImageUrl="~/Admin/AdminTheme/img/icons/save.png" AlternateText="Zapisz i wyjdź" />
<asp:ImageButton ID="imgbtnCancel" runat="server" OnClick="imgbtnCancel_Click" ImageUrl="~/Admin/AdminTheme/img/icons/cancel.png" AlternateText="Anuluj" />
