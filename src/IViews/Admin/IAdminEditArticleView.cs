/*
 * Contract for the article form, used both to add and to edit. IdArticle picks the article and is
 * set to the new id after an insert, while ArticlesData supplies the form's values for saving.
 */
using System;
using System.Collections.Generic;
using Portfolio.Entities;
using Portfolio.IViews.Common;

namespace Portfolio.IViews.Admin
{
    public interface IAdminEditArticleView
    {
        event EventHandler<EventArgs> LoadArticle;
        event EventHandler<EventArgs> LoadCategories;
        event EventHandler<EventArgs> LoadStatus;
        event EventHandler<EventArgs> UpdateArticle;
        event EventHandler<EventArgs> InsertArticle;
        event EventHandler<EventArgs> InsertExitArticle;

        /// <summary>
        /// Receives the list from ArticleBL.GetArticle, which is empty when adding.
        /// </summary>
        IList<ArtilcesGridV> ArticleDataBind { set; }
        ArticleT ArticlesData { get; }
        int IdArticle { get; set; }
        bool IsArticleUpdated { get; set; }
        bool IsArticleInsert { get; set; }
        string PublishException { set; }
        DataSourceContainer CategoriesDataSource { set; }
        DataSourceContainer StatusDataSource { set; }
    }
}
