/*
 * Contract that the category list page implements so that its presenter can drive it. The page
 * raises the events, and the presenter reads the search, sort and selected-category properties and
 * writes results back through the setters. The events carry no data, so each handler reads
 * everything it needs from these properties.
 */
using System;
using System.Collections.Generic;
using Portfolio.Entities;
using Portfolio.IViews.Common;

namespace Portfolio.IViews.Admin
{
    public interface IAdminArticleCategoriesView
    {
        event EventHandler<EventArgs> LoadArticleCategoriesSortBySearch;
        event EventHandler<EventArgs> LoadFieldsSearch;
        event EventHandler<EventArgs> DeleteArticleCategory;
        event EventHandler<EventArgs> SetMaxSeqArticleCategory;
        event EventHandler<EventArgs> SetUpSeq;
        event EventHandler<EventArgs> SetDownSeq;

        IList<ArtcileCategoriesGridV> ArticleCategoriesDataBind { set; }
        /// <summary>
        /// Receives the highest SeqCategory at the selected category's level.
        /// </summary>
        int MaxSeqArticleCategory { set; }
        ArticleCategoryT ArticleCategory { get; }
        string SortExpression { get; set; }
        string SortDirection { get; set; }
        string SearchTitle { get; }
        /// <summary>
        /// Filter on the parent category; null matches every parent.
        /// </summary>
        int? SearchArticleCategories { get; }
        bool? SearchActive { get; }
        byte? SearchStatus { get; }
        string PublishInformationSuccess { set; }
        string PublishInformationNotice { set; }
        string PublishException { set; }
        DataSourceContainer ArticleCategoriesDataSource { set; }
        DataSourceContainer StatusDataSource { set; }
        DataSourceContainer ActiveDataSource { set; }
        DataSourceContainer PageSizeDataSource { set; }
    }
}
