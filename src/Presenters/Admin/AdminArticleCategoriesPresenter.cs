/*
 * Drives the category list page. The constructor subscribes to every view event, and each handler
 * reads the view's current properties, calls ArticleCategoryBL and writes the results back. Search
 * results arrive in tree order and are passed through GridSort.Sort with the view's sort settings.
 * The move and delete handlers act on the view's ArticleCategory and do not rebind the grid, so
 * the change shows only once LoadArticleCategoriesSortBySearch is raised again.
 */
using System;
using Portfolio.BL;
using Portfolio.IViews.Admin;

namespace Portfolio.Presenters.Admin
{
    public class AdminArticleCategoriesPresenter
    {
        private readonly IAdminArticleCategoriesView _view;

        public AdminArticleCategoriesPresenter(IAdminArticleCategoriesView view)
        {
            _view = view;
            _view.LoadFieldsSearch += new EventHandler<EventArgs>(_view_LoadFieldsSearch);
            _view.LoadArticleCategoriesSortBySearch += new EventHandler<EventArgs>(_view_LoadArticleCategoriesSortBySearch);
            _view.SetMaxSeqArticleCategory += new EventHandler<EventArgs>(_view_SetMaxSeqArticleCategory);
            _view.SetUpSeq += new EventHandler<EventArgs>(_view_SetUpSeq);
            _view.SetDownSeq += new EventHandler<EventArgs>(_view_SetDownSeq);
            _view.DeleteArticleCategory += new EventHandler<EventArgs>(_view_DeleteArticleCategory);
        }

        private void _view_LoadFieldsSearch(object sender, EventArgs e)
        {
            // Only top-level categories are offered as parents on the edit form, so the parent
            // filter lists just those and preselects nothing.
            _view.ArticleCategoriesDataSource = DataSources.Categories(ArticleCategoryBL.GetTopLevel(), null);
            _view.StatusDataSource = DataSources.Status(null);
            _view.ActiveDataSource = DataSources.Active();
            _view.PageSizeDataSource = DataSources.PageSizes();
        }

        private void _view_LoadArticleCategoriesSortBySearch(object sender, EventArgs e)
        {
            _view.ArticleCategoriesDataBind = GridSort.Sort(
                ArticleCategoryBL.Search(_view.SearchTitle, _view.SearchArticleCategories, _view.SearchActive, _view.SearchStatus),
                _view.SortExpression, _view.SortDirection);
        }

        private void _view_SetMaxSeqArticleCategory(object sender, EventArgs e)
        {
            // For example, a category whose level holds five categories numbered 1 to 5 gives 5.
            _view.MaxSeqArticleCategory = ArticleCategoryBL.GetMaxSiblingSeq(_view.ArticleCategory.ArticleCategoryID);
        }

        private void _view_SetUpSeq(object sender, EventArgs e)
        {
            // Swaps SeqCategory with the previous sibling; the first category of its level stays
            // where it is.
            ArticleCategoryBL.Move(_view.ArticleCategory.ArticleCategoryID, true);
        }

        private void _view_SetDownSeq(object sender, EventArgs e)
        {
            // Swaps SeqCategory with the next sibling; the last category of its level stays where
            // it is.
            ArticleCategoryBL.Move(_view.ArticleCategory.ArticleCategoryID, false);
        }

        private void _view_DeleteArticleCategory(object sender, EventArgs e)
        {
            try
            {
                // Refused with an InvalidOperationException while the category still holds
                // articles or sub-categories. That message, or any database error, goes to
                // PublishException and the success text is not set.
                ArticleCategoryBL.Delete(_view.ArticleCategory.ArticleCategoryID);
                _view.PublishInformationSuccess = "Kategoria została usunięta.";
            }
            catch (Exception ex)
            {
                _view.PublishException = ex.Message;
            }
        }
    }
}
