namespace Portfolio.UI.Admin {
    
    
    public partial class AdminArticleCategories {
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// gvListArticleCategoriesControl control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Portfolio.UI.Admin.Controls.AdminArticleCategoriesGridControl gvListArticleCategoriesControl;
    }
}
