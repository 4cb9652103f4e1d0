namespace Portfolio.UI.Admin.Controls
{
    public partial class AdminEditArticleCategoryDetailsViewControl
    {
        protected global::System.Web.UI.WebControls.ImageButton imgbtnSave;

        protected global::System.Web.UI.WebControls.ImageButton imgbtnSaveExit;

        protected global::System.Web.UI.WebControls.ImageButton imgbtnCancel;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInformationSuccess;

        protected global::System.Web.UI.WebControls.Label lblInformationSuccess;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInformationNotice;

        protected global::System.Web.UI.WebControls.Label lblInformationNotice;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSuccess;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSuccessIns;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divError;

        protected global::System.Web.UI.WebControls.ValidationSummary valSum;

        protected global::System.Web.UI.WebControls.CustomValidator valCustom;

        protected global::System.Web.UI.WebControls.DetailsView dvEditCategory;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
    }
}
