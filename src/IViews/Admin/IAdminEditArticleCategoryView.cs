/*
 * Contract for the category form, which both adds and edits. IdArticleCategory picks the category,
 * 0 when adding, and the presenter writes the new id back after an insert so that the page
 * switches to that category.
 */
using System;
using Portfolio.Entities;
using Portfolio.IViews.Common;

namespace Portfolio.IViews.Admin
{
    public interface IAdminEditArticleCategoryView
    {
        event EventHandler<EventArgs> LoadArticleCategory;
        event EventHandler<EventArgs> LoadFieldsDropDownList;
        event EventHandler<EventArgs> UpdateArticleCategory;
        event EventHandler<EventArgs> InsertArticleCategory;

        ArticleCategoryT ArticleCategoryDataBind { set; }
        int IdArticleCategory { get; set; }
        ArticleCategoryT ArticleCategoriesData { get; set; }
        DataSourceContainer ArticleCategoriesDataSource { set; }
        DataSourceContainer StatusDataSource { set; }
        /// <summary>
        /// Set to false when the category already has sub-categories.
        /// </summary>
        bool DDLArticleCategoriesVisible { set; }
        string PublishInformationSuccess { set; }
        string PublishInformationNotice { set; }
        string PublishException { set; }
    }
}
