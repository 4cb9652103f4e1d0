/*
 * Acts as the view for editing or creating one article: it raises events for a presenter, and the
 * presenter pushes data back through setter properties that bind the DetailsView and its drop-down
 * lists. The articleId query value picks the mode, with absent or 0 meaning insert. Save buttons
 * raise insert or update events and then read the success and error panels the presenter set,
 * while the session keys "message_insert" and "message_error" carry status messages to a later
 * request.
 */
using System;
using System.Collections.Generic;
using Portfolio.Entities;
using System.Web.UI;
using System.Web.UI.WebControls;
using Portfolio.IViews.Admin;
using Portfolio.IViews.Common;
using CKEditor;
using CKEditor.NET;

namespace Portfolio.UI.Admin.Controls
{
    public partial class AdminEditArticleDetailsViewControl : System.Web.UI.UserControl, IAdminEditArticleView
    {
        #region Events

        /// <summary>
        /// Each event is raised only when a handler is attached, always with this control as
        /// sender.
        /// </summary>
        public event EventHandler<EventArgs> LoadArticle;
        public event EventHandler<EventArgs> LoadCategories;
        public event EventHandler<EventArgs> LoadStatus;
        public event EventHandler<EventArgs> UpdateArticle;
        public event EventHandler<EventArgs> InsertArticle;
        public event EventHandler<EventArgs> InsertExitArticle;
        #endregion

        #region Class IAdminEditArticleView

        public IList<ArtilcesGridV> ArticleDataBind
        {
            set
            {
                dvEditArticle.DataSource = value;
                dvEditArticle.DataBind();
            }
        }

        /// <summary> 
        /// Physical data of the article
        /// </summary> 
        public ArticleT ArticlesData
        {
            // Builds a fresh ArticleT from the form controls on every read; the int, short and
            // DateTime parses throw on unparsable input, and ModifiedDate takes the local time of
            // the read.
            get
            {
                ArticleT a = new ArticleT();
                a.ArticleID = this.IdArticle;

                DropDownList d;

                d = (DropDownList)dvEditArticle.FindControl("ddlCategories");
                a.ArticleCategoryID = int.Parse(d.SelectedValue);

                d = (DropDownList)dvEditArticle.FindControl("ddlStatus");
                a.Status = short.Parse(d.SelectedValue);

                CheckBox c = (CheckBox)dvEditArticle.FindControl("cbActiveFlag");
                a.ActiveFlag = c.Checked;

                a.ModifiedDate = DateTime.Now;

                TextBox t;

                t = (TextBox)dvEditArticle.FindControl("txtTitle");
                a.Title = t.Text;

                t = (TextBox)dvEditArticle.FindControl("txtSubTitle");
                a.SubTitle = t.Text;

                t = (TextBox)dvEditArticle.FindControl("txtRegisterDate");
                a.RegisterDate = DateTime.Parse(t.Text);

                CKEditorControl ck = (CKEditorControl)dvEditArticle.FindControl("ckeText");
                a.Text = ck.Text;

                return a;
            }
        }


        public Int32 IdArticle
        {
            get
            {
                // A missing articleId yields 0, which the rest of the control treats as insert
                // mode; a non-numeric value throws from Int32.Parse.
                if (Request.QueryString["articleId"] != null)
                {
                    return Int32.Parse(Request.QueryString["articleId"]);
                }
                else
                    return 0;
            }
            set
            {
                // Setting the id stores nothing but redirects to this edit page with the id in the
                // query; passing false lets the current request finish instead of ending it.
                Response.Redirect("~/Admin/AdminEditArticle.aspx?articleId=" + value, false);
            }
        }


        /// <summary> 
        /// Identify if an article was updated 
        /// </summary> 
        public Boolean IsArticleUpdated
        {
            // The success panel's visibility is the flag itself, with no separate field.
            get { return divSuccess.Visible; }
            set { divSuccess.Visible = value; }
        }

        /// <summary> 
        /// Identify if a new article was inserted 
        /// </summary> 
        public Boolean IsArticleInsert
        {
            get { return divSuccessIns.Visible; }
            set { divSuccessIns.Visible = value; }
        }

        /// <summary> 
        /// Possible errors this view. 
        /// </summary> 
        public String PublishException
        {
            set
            {
                // Shows the error panel, marks the custom validator invalid so the validation
                // summary shows the message, clears both success flags, and keeps the text in
                // session so Page_Load can show it again on a later request.
                divError.Visible = true;
                valCustom.ErrorMessage = value;
                valCustom.IsValid = false;
                IsArticleUpdated = false;
                IsArticleInsert = false;

                Session["message_error"] = value;
            }
        }

        public DataSourceContainer CategoriesDataSource
        {
            set
            {
                DropDownList d = (DropDownList)dvEditArticle.FindControl("ddlCategories");

                d.DataSource = value.DataSource;
                d.DataTextField = value.DataTextFieldName;
                d.DataValueField = value.DataValueFieldName;
                d.DataBind();

                // A selected value of 0 leaves the list's default first item selected.
                if (value.DataSelectedValue != 0)
                    d.Items.FindByValue(value.DataSelectedValue.ToString()).Selected = true;
            }
        }

        public DataSourceContainer StatusDataSource
        {
            set
            {
                DropDownList d = (DropDownList)dvEditArticle.FindControl("ddlStatus");

                d.DataSource = value.DataSource;
                d.DataTextField = value.DataTextFieldName;
                d.DataValueField = value.DataValueFieldName;
                d.DataBind();

                if (value.DataSelectedValue != null)
                    d.Items.FindByValue(value.DataSelectedValue.ToString()).Selected = true;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// On the first request the mode is set before LoadArticle fires, so the presenter binds
        /// into the Insert or Edit template; the drop-downs live inside that template and are
        /// filled afterwards by LoadCategories and LoadStatus.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (LoadArticle != null)
                {
                    if (IdArticle == 0)
                        dvEditArticle.ChangeMode(DetailsViewMode.Insert);
                    else
                        dvEditArticle.ChangeMode(DetailsViewMode.Edit);

                    LoadArticle(this, EventArgs.Empty);
                }

                if (LoadCategories != null)
                    LoadCategories(this, EventArgs.Empty);

                if (LoadStatus != null)
                    LoadStatus(this, EventArgs.Empty);

                IsArticleInsert = false;
                IsArticleUpdated = false;
            }

            // These session checks run on every request, postbacks included, and each value is
            // cleared once shown, so a message appears once.
            if (Session["message_insert"] != null && (int)Session["message_insert"] == 1)
            {
                IsArticleInsert = true;
                Session["message_insert"] = null;
            }

            if (Session["message_error"] != null)
            {
                PublishException = Session["message_error"].ToString();
                Session["message_error"] = null;
            }
        }

        protected void imgbtnSaveExit_Click(object sender, EventArgs e)
        {
            // Insert or update follows IdArticle; for new articles this button raises
            // InsertExitArticle rather than InsertArticle.
            if (IdArticle == 0)
            {
                if (InsertExitArticle != null)
                    InsertExitArticle(this, EventArgs.Empty);
            }
            else
            {
                if (UpdateArticle != null)
                    UpdateArticle(this, EventArgs.Empty);
            }

            // A success flag hides the error panel, and the redirect back to the list happens only
            // when no error is showing; otherwise the page stays to show it.
            if (IsArticleInsert || IsArticleUpdated)
                divError.Visible = false;

            if (!divError.Visible)
            {
                Session["message_error"] = 1;

                Response.Redirect("~/Admin/AdminArticles.aspx");
            }
        }

        protected void imgbtnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/AdminArticles.aspx");
        }

        protected void imgbtnSave_Click(object sender, ImageClickEventArgs e)
        {
            // Both flags are cleared first so the outcome read below reflects only this click's
            // insert or update.
            IsArticleInsert = false;
            IsArticleUpdated = false;

            if (IdArticle == 0)
            {
                if (InsertArticle != null)
                    InsertArticle(this, EventArgs.Empty);
            }
            else
            {
                if (UpdateArticle != null)
                    UpdateArticle(this, EventArgs.Empty);
            }

            // A later Page_Load shows the insert-success panel when this value is 1.
            if (IsArticleInsert)
            {
                Session["message_insert"] = 1;
            }
            else if (!IsArticleInsert)
            {
                Session["message_insert"] = 0;
            }
        }

        #endregion
    }
}
