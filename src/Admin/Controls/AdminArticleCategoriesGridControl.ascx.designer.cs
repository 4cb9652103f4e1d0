namespace Portfolio.UI.Admin.Controls
{
    public partial class AdminArticleCategoriesGridControl
    {
        protected global::System.Web.UI.WebControls.ImageButton imgbtnAddCategory;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnDeleteChecked;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnCancel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInformationSuccess;
        protected global::System.Web.UI.WebControls.Label lblInformationSuccess;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInformationNotice;
        protected global::System.Web.UI.WebControls.Label lblInformationNotice;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInformation;
        protected global::System.Web.UI.WebControls.Label lblInformation;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSuccess;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divError;
        protected global::System.Web.UI.WebControls.ValidationSummary valSum;
        protected global::System.Web.UI.WebControls.CustomValidator valCustom;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategories;
        protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlActive;
        protected global::System.Web.UI.WebControls.TextBox txtSearchTitle;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.DropDownList ddlPageSize;
        protected global::System.Web.UI.WebControls.Label lblPageSize;
        protected global::System.Web.UI.WebControls.GridView gvListCategories;
    }
}
