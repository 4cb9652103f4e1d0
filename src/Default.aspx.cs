/*
 * Public start page that builds the top menu and shows the article for the chosen item through a
 * presenter. OnInit creates DefaultPresenter with the page as its view. On the first load
 * LoadMenuTop is raised to fill the menu through MenuTopList. The second item is then selected and
 * a click is simulated, so ClickItemMenuTop fires. IdItemMenu exposes the selected item's ID, and
 * the setter properties write the article title, text and sub-article labels.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Portfolio.Presenters;
using Portfolio.IViews;
using Portfolio.Entities;
using System.Collections.Generic;

namespace Portfolio.UI
{
    public partial class _Default : System.Web.UI.Page , IDefaultView
    {
        private DefaultPresenter _presenter;


        #region ItemEventHandlers
        public event EventHandler<EventArgs> LoadMenuTop;

        public event EventHandler<EventArgs> ClickItemMenuTop;




        #endregion
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Created in OnInit so the presenter exists before Page_Load raises the view events.
            _presenter = new DefaultPresenter(this);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (LoadMenuTop != null)
                {
                    LoadMenuTop(this, EventArgs.Empty);

                    // Index 1 is the second item, so the menu must hold at least two items after
                    // LoadMenuTop; the simulated click makes the first view show that item's
                    // article.
                    MenuTop.Items[1].Selected = true;
                    MenuTop_MenuItemClick(this, new MenuEventArgs(MenuTop.Items[1]));
                }
            }

        }

        protected void MenuTop_MenuItemClick(object sender, MenuEventArgs e)
        {

            if (ClickItemMenuTop != null)
                ClickItemMenuTop(this, EventArgs.Empty);
        }

        #region SetState

        /// <summary>
        /// Appends items without clearing, so each assignment adds to the menu; each item's value
        /// is its MenuItemID as text.
        /// </summary>
        public IList<MenuTopView> MenuTopList
        {
            set
            {
                foreach (MenuTopView mt in value)
                {
                    MenuItem mni = new MenuItem(mt.Name, mt.MenuItemID.ToString());
                    MenuTop.Items.Add(mni);
                }
            }
        }

        #endregion

        #region TransferedProperties

        public int IdItemMenu
        {
            get
            {
                // Parses the selected item's value back to the int MenuItemID stored by
                // MenuTopList.
                return int.Parse(MenuTop.SelectedItem.Value);
            }
        }


        #endregion



        public string TextArticle
        {
            set 
            {
                lblArticleText.Text = value;
            }
        }

        public string TitleArticle
        {
            set
            {
                lblArticleTitle.Text = value;
            }
        }

        public string SubTextArticle
        {
            set
            {
                lblSubArticleText.Text = value;
            }
        }

        public string SubTitleArticle
        {
            set
            {
                lblSubArticleTitle.Text = value;
            }
        }

    }
}
