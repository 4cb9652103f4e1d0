/*
 * Hosts the article-category details control and wires it to an AdminEditArticleCategoryPresenter
 * during OnInit; Page_Load does nothing, so editing is handled by the presenter and the control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Portfolio.Presenters.Admin;
using Portfolio.IViews.Admin;
using Portfolio.UI.Admin.Controls;
using Portfolio.UI;
using Portfolio.IViews.Common;
using Portfolio.Entities;

namespace Portfolio.UI.Admin
{
    public partial class AdminEditArticleCategory : System.Web.UI.Page
    {
        private AdminEditArticleCategoryPresenter _presenter;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Init_dvEditArticleCategoryControl();
        }

        private void Init_dvEditArticleCategoryControl()
        {
            // The presenter receives the control as its view and is built in Init, before any Load
            // handler runs.
            _presenter = new AdminEditArticleCategoryPresenter(dvEditArticleCategoryControl);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
