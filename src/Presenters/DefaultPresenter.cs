/*
 * Connects the home page view to the article logic: the constructor subscribes to the view's two
 * events. Loading the menu fills MenuTopList. Clicking a menu item reads IdItemMenu and writes
 * back the title and text of the newest article and newest sub-article, or empty strings where
 * none is found.
 */
using System;
using Portfolio.BL;
using Portfolio.Entities;
using Portfolio.IViews;

namespace Portfolio.Presenters
{
    public class DefaultPresenter
    {
        private readonly IDefaultView _view;

        public DefaultPresenter(IDefaultView view)
        {
            _view = view;
            // Both handlers are subscribed here and never removed, so the view's events keep this
            // presenter alive as long as the view lives.
            _view.LoadMenuTop += new EventHandler<EventArgs>(_view_LoadMenuTop);
            _view.ClickItemMenuTop += new EventHandler<EventArgs>(_view_ClickItemMenuTop);
        }

        private void _view_LoadMenuTop(object sender, EventArgs e)
        {
            _view.MenuTopList = ArticleBL.GetMenuTop();
        }

        /// <summary>
        /// Shows the chosen category's newest article and the newest one of its sub-categories.
        /// </summary>
        private void _view_ClickItemMenuTop(object sender, EventArgs e)
        {
            ArtilcesGridV article = ArticleBL.GetNewestArticle(_view.IdItemMenu);
            _view.TitleArticle = article != null ? article.Title : "";
            _view.TextArticle = article != null ? article.Text : "";

            ArtilcesGridV subArticle = ArticleBL.GetNewestSubArticle(_view.IdItemMenu);
            _view.SubTitleArticle = subArticle != null ? subArticle.Title : "";
            _view.SubTextArticle = subArticle != null ? subArticle.Text : "";
        }
    }
}
