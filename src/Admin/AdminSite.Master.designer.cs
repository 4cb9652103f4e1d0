namespace Portfolio.UI.Admin
{
    public partial class AdminSite
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder TitleSite;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder TitleModulContent;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder SubTitleAndModulContent;
    }
}
