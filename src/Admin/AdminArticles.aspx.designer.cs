namespace Portfolio.UI.Admin
{
    public partial class AdminArticles
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Portfolio.UI.Admin.Controls.AdminArticlesGridControl gvListArticlesControl;
    }
}
