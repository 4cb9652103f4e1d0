/*
 * Contract for the article list page. The presenter answers its events by reading the filters and
 * sort settings, then setting the grid rows, list sources, result flags and error text. A null
 * search value switches that filter off.
 */
using System;
using System.Collections.Generic;
using Portfolio.Entities;
using Portfolio.IViews.Common;

namespace Portfolio.IViews.Admin
{
    public interface IAdminArticlesView
    {
        event EventHandler<EventArgs> LoadArticlesSortBySearch;
        event EventHandler<EventArgs> DeleteArticle;
        event EventHandler<EventArgs> LoadFieldsSearch;

        IList<ArtilcesGridV> ArticlesDataBind { set; }
        ArticleT Article { get; }
        string SortDirection { get; set; }
        string SortExpression { get; set; }
        string SearchTitle { get; }
        /// <summary>
        /// Category filter; null lists articles of every category.
        /// </summary>
        int? SearchCategories { get; }
        bool? SearchActive { get; }
        byte? SearchStatus { get; }
        DataSourceContainer CategoriesDataSource { set; }
        DataSourceContainer StatusDataSource { set; }
        DataSourceContainer ActiveDataSource { set; }
        DataSourceContainer PageSizeDataSource { set; }
        bool IsArticleUpdated { set; }
        /// <summary>
        /// Set to true after a delete that raised no error.
        /// </summary>
        bool IsArticleDel { set; }
        bool IsArticleDelSel { set; }
        string PublishException { set; }
    }
}
