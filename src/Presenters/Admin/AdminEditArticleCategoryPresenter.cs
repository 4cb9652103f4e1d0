/*
 * Backs the form that adds and edits categories. The category named by the view's
 * IdArticleCategory is fetched once on first use and shared by the load handlers, while saves take
 * fresh values from ArticleCategoriesData. Insert puts the new category last among its siblings
 * and hands its id back to the view, and Update moves it to the end of a new parent's list when
 * the parent has changed. Errors from saving become PublishException text.
 */
using System;
using Portfolio.BL;
using Portfolio.Entities;
using Portfolio.IViews.Admin;

namespace Portfolio.Presenters.Admin
{
    public class AdminEditArticleCategoryPresenter
    {
        private readonly IAdminEditArticleCategoryView _view;
        /// <summary>
        /// Stays null until ArticleCategory is first read.
        /// </summary>
        private ArticleCategoryT _articleCategory;

        public AdminEditArticleCategoryPresenter(IAdminEditArticleCategoryView view)
        {
            _view = view;
            _view.LoadArticleCategory += new EventHandler<EventArgs>(_view_LoadArticleCategory);
            _view.LoadFieldsDropDownList += new EventHandler<EventArgs>(_view_LoadFieldsDropDownList);
            _view.UpdateArticleCategory += new EventHandler<EventArgs>(_view_UpdateArticleCategory);
            _view.InsertArticleCategory += new EventHandler<EventArgs>(_view_InsertArticleCategory);
        }

        /// <summary>
        /// The edited category, read once; a blank one when adding.
        /// </summary>
        private ArticleCategoryT ArticleCategory
        {
            get
            {
                if (_articleCategory == null)
                    _articleCategory = ArticleCategoryBL.GetCategory(_view.IdArticleCategory) ?? new ArticleCategoryT();
                return _articleCategory;
            }
        }

        private void _view_LoadArticleCategory(object sender, EventArgs e)
        {
            _view.ArticleCategoryDataBind = ArticleCategory;
        }

        /// <summary>
        /// The possible parents are the other top-level categories; one that has sub-categories stays top-level.
        /// </summary>
        private void _view_LoadFieldsDropDownList(object sender, EventArgs e)
        {
            ArticleCategoryT category = ArticleCategory;
            // Leaving the category itself out keeps it from being offered as its own parent; its
            // current parent, null at the top level, is passed as the value to select.
            _view.ArticleCategoriesDataSource = DataSources.Categories(
                ArticleCategoryBL.GetTopLevel().FindAll(c => c.ArticleCategoryID != category.ArticleCategoryID), category.ArticleCategoryIDID);
            // A new category gets no preselected status; an existing one gets its stored status.
            _view.StatusDataSource = DataSources.Status(_view.IdArticleCategory != 0 ? (int?)category.Status : null);
            _view.DDLArticleCategoriesVisible = !ArticleCategoryBL.HasSubCategories(category.ArticleCategoryID);
        }

        private void _view_UpdateArticleCategory(object sender, EventArgs e)
        {
            try
            {
                // Update compares the parent against the stored row: when it differs, the gap at
                // the old level is closed and the category is appended at the new level; otherwise
                // SeqCategory is left unchanged.
                ArticleCategoryBL.Update(_view.ArticleCategoriesData);
                _view.PublishInformationSuccess = "Kategoria została zapisana.";
            }
            catch (Exception ex)
            {
                _view.PublishException = ex.Message;
            }
        }

        /// <summary>
        /// Adds the category and takes the user to its own page.
        /// </summary>
        private void _view_InsertArticleCategory(object sender, EventArgs e)
        {
            try
            {
                int id = ArticleCategoryBL.Insert(_view.ArticleCategoriesData);
                _view.PublishInformationSuccess = "Kategoria została dodana.";
                // The id is written only after the insert succeeded, so on an exception the view
                // keeps its old id.
                _view.IdArticleCategory = id;
            }
            catch (Exception ex)
            {
                _view.PublishException = ex.Message;
            }
        }
    }
}
