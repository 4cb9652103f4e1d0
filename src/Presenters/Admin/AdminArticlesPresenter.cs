/*
 * Drives the article list page. The constructor wires the three view events, whose handlers fill
 * the filter lists, fetch the articles matching the view's filters sorted by its sort settings,
 * and delete the selected article. A failed delete is reported through PublishException instead of
 * being thrown.
 */
using System;
using Portfolio.BL;
using Portfolio.IViews.Admin;

namespace Portfolio.Presenters.Admin
{
    public class AdminArticlesPresenter
    {
        private readonly IAdminArticlesView _view;

        public AdminArticlesPresenter(IAdminArticlesView view)
        {
            _view = view;
            _view.LoadFieldsSearch += new EventHandler<EventArgs>(_view_LoadFieldsSearch);
            _view.LoadArticlesSortBySearch += new EventHandler<EventArgs>(_view_LoadArticlesSortBySearch);
            _view.DeleteArticle += new EventHandler<EventArgs>(_view_DeleteArticle);
        }

        private void _view_LoadFieldsSearch(object sender, EventArgs e)
        {
            // A Search with every filter null returns all categories in tree order, so this filter
            // also offers sub-categories, unlike the parent filter on the category page.
            _view.CategoriesDataSource = DataSources.Categories(ArticleCategoryBL.Search(null, null, null, null), null);
            _view.StatusDataSource = DataSources.Status(null);
            _view.ActiveDataSource = DataSources.Active();
            _view.PageSizeDataSource = DataSources.PageSizes();
        }

        private void _view_LoadArticlesSortBySearch(object sender, EventArgs e)
        {
            _view.ArticlesDataBind = GridSort.Sort(ArticleBL.Search(_view.SearchTitle, _view.SearchCategories, _view.SearchActive, _view.SearchStatus),
                _view.SortExpression, _view.SortDirection);
        }

        private void _view_DeleteArticle(object sender, EventArgs e)
        {
            try
            {
                ArticleBL.Delete(_view.Article.ArticleID);
                // Reached only after Delete returned; an id with no row also counts, since the
                // DELETE then simply affects nothing.
                _view.IsArticleDel = true;
            }
            catch (Exception ex)
            {
                _view.PublishException = ex.Message;
            }
        }
    }
}
