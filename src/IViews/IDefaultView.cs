/*
 * Contract for the public page: it raises the menu load and item click events, offers the chosen
 * item's id, and receives the menu list and the article texts.
 */
using System;
using System.Collections.Generic;
using Portfolio.Entities;

namespace Portfolio.IViews
{
    public interface IDefaultView
    {
        event EventHandler<EventArgs> LoadMenuTop;
        event EventHandler<EventArgs> ClickItemMenuTop;

        IList<MenuTopView> MenuTopList { set; }
        int IdItemMenu { get; }
        string TitleArticle { set; }
        string TextArticle { set; }
        string SubTitleArticle { set; }
        string SubTextArticle { set; }
    }
}
