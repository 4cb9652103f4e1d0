/*
 * Backs the form that adds and edits articles. The rows for the view's IdArticle are fetched once
 * into _article and shared by the load handlers, with Article giving the first row or null. Saves
 * read fresh values from ArticlesData. Both insert events go through Insert, which reports errors
 * through PublishException and returns null, and only InsertArticle then moves the view to the new
 * id.
 */
using System;
using System.Collections.Generic;
using Portfolio.BL;
using Portfolio.Entities;
using Portfolio.IViews.Admin;

namespace Portfolio.Presenters.Admin
{
    public class AdminEditArticlePresenter
    {
        private readonly IAdminEditArticleView _view;
        /// <summary>
        /// Null until ArticleRows first runs; afterwards an empty list still counts as loaded, so a
        /// missing article is queried only once.
        /// </summary>
        private List<ArtilcesGridV> _article;

        public AdminEditArticlePresenter(IAdminEditArticleView view)
        {
            _view = view;
            _view.LoadArticle += new EventHandler<EventArgs>(_view_LoadArticle);
            _view.LoadCategories += new EventHandler<EventArgs>(_view_LoadCategories);
            _view.LoadStatus += new EventHandler<EventArgs>(_view_LoadStatus);
            _view.UpdateArticle += new EventHandler<EventArgs>(_view_UpdateArticle);
            _view.InsertArticle += new EventHandler<EventArgs>(_view_InsertArticle);
            _view.InsertExitArticle += new EventHandler<EventArgs>(_view_InsertExitArticle);
        }

        /// <summary>
        /// The edited article's row, read once; empty when adding one.
        /// </summary>
        private List<ArtilcesGridV> ArticleRows
        {
            get
            {
                if (_article == null)
                    _article = ArticleBL.GetArticle(_view.IdArticle);
                return _article;
            }
        }

        /// <summary>
        /// The edited article, or null when adding one.
        /// </summary>
        private ArtilcesGridV Article
        {
            // Reading ArticleRows runs the query on first use.
            get { return ArticleRows.Count > 0 ? ArticleRows[0] : null; }
        }

        private void _view_LoadArticle(object sender, EventArgs e)
        {
            // The view receives the list itself, which is empty when IdArticle names no article.
            _view.ArticleDataBind = ArticleRows;
        }

        private void _view_LoadCategories(object sender, EventArgs e)
        {
            ArtilcesGridV article = Article;
            // The list holds every category from an unfiltered Search, in tree order; when adding,
            // 0 is passed as the value to select.
            _view.CategoriesDataSource = DataSources.Categories(ArticleCategoryBL.Search(null, null, null, null), article != null ? article.ArticleCategoryID : 0);
        }

        private void _view_LoadStatus(object sender, EventArgs e)
        {
            ArtilcesGridV article = Article;
            // A new article gets no preselected status; an existing one gets its stored status.
            _view.StatusDataSource = DataSources.Status(article != null ? (int?)article.Status : null);
        }

        private void _view_UpdateArticle(object sender, EventArgs e)
        {
            try
            {
                ArticleBL.Update(_view.ArticlesData);
                // Set only when Update did not throw; Update overwrites every column, RegisterDate
                // included, with the form's values.
                _view.IsArticleUpdated = true;
            }
            catch (Exception ex)
            {
                _view.PublishException = ex.Message;
            }
        }

        /// <summary>
        /// Adds the article and takes the user to its own page.
        /// </summary>
        private void _view_InsertArticle(object sender, EventArgs e)
        {
            // Insert returns null on failure, so in that case the view keeps its old id and shows
            // the error.
            int? id = Insert();
            if (id != null)
                _view.IdArticle = id.Value;
        }

        private void _view_InsertExitArticle(object sender, EventArgs e)
        {
            // Runs the same insert but ignores the returned id, so the view keeps its IdArticle
            // and has only IsArticleInsert to act on.
            Insert();
        }

        /// <summary>
        /// Adds the article from the form and returns its id; null when that fails.
        /// </summary>
        private int? Insert()
        {
            try
            {
                int id = ArticleBL.Insert(_view.ArticlesData);
                // Set before the id is returned, so both insert events see it as true after a
                // successful insert.
                _view.IsArticleInsert = true;
                return id;
            }
            catch (Exception ex)
            {
                _view.PublishException = ex.Message;
                return null;
            }
        }
    }
}
