/*
 * Hosts the articles grid user control and, during OnInit, hands it to an AdminArticlesPresenter;
 * the page's own handlers are empty, so list behaviour comes from the presenter and the control.
 */
using System;

using Portfolio.UI.Admin.Controls;
using Portfolio.Presenters.Admin;

namespace Portfolio.UI.Admin
{
    public partial class AdminArticles : System.Web.UI.Page
    {
        #region Members

        private AdminArticlesPresenter _presenter;
        #endregion

        #region New Methods

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Init_gvListArticlesControl();
        }

        private void Init_gvListArticlesControl()
        {
            // Created during Init, ahead of the Load phase of the page and its controls.
            _presenter = new AdminArticlesPresenter(gvListArticlesControl);
        }
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Page_Render(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
