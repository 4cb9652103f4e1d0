namespace Portfolio.UI.Admin
{
    public partial class AdminEditArticleCategory
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Portfolio.UI.Admin.Controls.AdminEditArticleCategoryDetailsViewControl dvEditArticleCategoryControl;
    }
}
