namespace Portfolio.UI.Admin
{
    public partial class AdminEditArticle
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::Portfolio.UI.Admin.Controls.AdminEditArticleDetailsViewControl dvEditArticleControl;
    }
}
