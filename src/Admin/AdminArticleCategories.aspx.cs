/*
 * Admin page that, during init, creates the categories presenter and passes it the embedded grid
 * user control as its view. Page load does nothing, so all list behaviour comes from that control
 * and its presenter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Portfolio.IViews;
using Portfolio.Presenters.Admin;

namespace Portfolio.UI.Admin
{
    public partial class AdminArticleCategories : System.Web.UI.Page
    {
        private AdminArticleCategoriesPresenter _presenter;
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            Init_gvListArticleCategoriesControl();
        }


        private void Init_gvListArticleCategoriesControl()
        {
            _presenter = new AdminArticleCategoriesPresenter(gvListArticleCategoriesControl);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        
    }



}
