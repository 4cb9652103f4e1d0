/*
 * Hosts the article edit details-view control on an admin page and ties it to an
 * AdminEditArticlePresenter. The presenter is created in OnInit, before Page_Load, so the control
 * has its presenter before any load-time logic runs. The page adds no other behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Portfolio.Presenters.Admin;
using Portfolio.IViews.Admin;

namespace Portfolio.UI.Admin
{
    public partial class AdminEditArticle : System.Web.UI.Page
    {
        private AdminEditArticlePresenter _presenter;
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Init_dvEditArticleControl();
        }
        #region -- Methods --
        private void Init_dvEditArticleControl()
        {
            _presenter = new AdminEditArticlePresenter(dvEditArticleControl);
        }
        private void Init_EditorButtonsControl()
        {
        }
        #endregion // -- END OF Methods

        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
