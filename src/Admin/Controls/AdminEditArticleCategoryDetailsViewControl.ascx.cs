/*
 * Provides an admin form for creating or editing one article category. It exposes events and
 * properties that some other object handles to load, list, insert and update the data. The
 * articleCategoryId query value sets the mode: no id means insert, and any other id means edit. On
 * the first request Page_Load raises the load events, the save buttons raise insert or update, and
 * the handlers report back through the Publish properties. Messages are also kept in MySession so
 * they survive a redirect, and the next Page_Load shows them once and then clears them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Portfolio.Entities;
using Portfolio.UI.Common;
using Portfolio.IViews.Admin;
using System.Web.Security;
using Portfolio.IViews.Common;

namespace Portfolio.UI.Admin.Controls
{
    public partial class AdminEditArticleCategoryDetailsViewControl : System.Web.UI.UserControl, IAdminEditArticleCategoryView
    {
        /// <summary>
        /// Each event is raised only when it has a subscriber; with none, that step is skipped
        /// without notice.
        /// </summary>
        public event EventHandler<EventArgs> LoadArticleCategory;
        public event EventHandler<EventArgs> LoadFieldsDropDownList;
        public event EventHandler<EventArgs> UpdateArticleCategory;
        public event EventHandler<EventArgs> InsertArticleCategory;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading happens on the first request only, because Page_Load runs before the click
            // handlers and rebinding on a postback would overwrite what the user entered before
            // the handlers read it.
            if (!Page.IsPostBack)
            {
                if (this.LoadArticleCategory != null)
                {
                    // The mode is set before the category is bound, so the binding fills the
                    // insert or edit template that matches the id.
                    if (this.IdArticleCategory == 0)
                    {
                        dvEditCategory.ChangeMode(DetailsViewMode.Insert);
                    }
                    else
                    {
                        dvEditCategory.ChangeMode(DetailsViewMode.Edit);
                    }
                    this.LoadArticleCategory(this, EventArgs.Empty);
                }
                // The lists sit inside dvEditCategory's template and are reached through
                // FindControl, so they are filled after the category has been bound.
                if (this.LoadFieldsDropDownList != null)
                {
                    this.LoadFieldsDropDownList(this, EventArgs.Empty);
                }
            }
            // PublishException writes the message back into the session, so the line that clears
            // it must come after that assignment.
            if (MySession.Current.MessageError != null)
            {
                this.PublishException = MySession.Current.MessageError;
                MySession.Current.MessageError = null;
            }
            if (MySession.Current.InformationSuccess != null)
            {
                this.divInformationSuccess.Visible = true;
                this.lblInformationSuccess.Text = MySession.Current.InformationSuccess;
                MySession.Current.InformationSuccess = null;
            }
            if (MySession.Current.InformationNotice != null)
            {
                this.divInformationNotice.Visible = true;
                this.lblInformationNotice.Text = MySession.Current.InformationNotice;
                MySession.Current.InformationNotice = null;
            }
        }

        protected void imgbtnSaveExit_Click(object sender, EventArgs e)
        {
            // Panels left visible by an earlier request (view state or a stored message shown
            // in Page_Load) are hidden first, so they show only this click's outcome.
            this.divError.Visible = false;
            this.divInformationSuccess.Visible = false;
            // An id of 0, meaning no articleCategoryId in the query string, inserts; any other id
            // updates.
            if (this.IdArticleCategory == 0)
            {
                if (this.InsertArticleCategory != null)
                {
                    this.InsertArticleCategory(this, EventArgs.Empty);
                }
            }
            else
            {
                if (this.UpdateArticleCategory != null)
                {
                    this.UpdateArticleCategory(this, EventArgs.Empty);
                }                                              
            }
            // Handlers report failure through PublishException, which makes divError visible. The
            // user is sent back to the list only when no handler did so.
            if (!this.divError.Visible)
            {
                Response.Redirect("~/Admin/AdminArticleCategories.aspx");
            }
        }

        protected void imgbtnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without raising any event, so unsaved input is dropped.
            Response.Redirect("~/Admin/AdminArticleCategories.aspx");
        }

        /// <summary>
        /// Unlike Save and exit, this stays on the page, so the handlers' messages are shown here.
        /// </summary>
        protected void imgbtnSave_Click(object sender, ImageClickEventArgs e)
        {
            // As in Save and exit, only this click's outcome shows.
            this.divError.Visible = false;
            this.divInformationSuccess.Visible = false;
            if (this.IdArticleCategory == 0)
            {
                if (this.InsertArticleCategory != null)
                {
                    this.InsertArticleCategory(this, EventArgs.Empty);
                }
            }
            else
            {
                if (this.UpdateArticleCategory != null)
                {
                    this.UpdateArticleCategory(this, EventArgs.Empty);
                }
            }

        }

        public ArticleCategoryT ArticleCategoryDataBind
        {
            set
            {
                // The DetailsView binds to a collection, so the single category is wrapped in a
                // one-item list and shown as its only record.
                List<ArticleCategoryT> listArticleCategory = new List<ArticleCategoryT>();
                listArticleCategory.Add(value);
                dvEditCategory.DataSource = listArticleCategory;
                dvEditCategory.DataBind(); 
            }
        }

        public int IdArticleCategory
        {
            get
            {
                // For example, ?articleCategoryId=7 gives 7, and a missing key gives 0, the insert
                // case. A non-numeric value makes Int32.Parse throw.
                if (Request.QueryString["articleCategoryId"] != null)
                {
                    return Int32.Parse(Request.QueryString["articleCategoryId"]);
                }
                else return 0;
            }
            set
            {
                // Assigning does not store the id. It redirects to this edit page with the id in
                // the query string, and false lets the current request finish instead of ending it
                // at once.
                Response.Redirect("~/Admin/AdminEditArticleCategory.aspx?articleCategoryId=" + value, false);
            }
        }

        
        public ArticleCategoryT ArticleCategoriesData
        {
            get
            {
                // A new entity is built from the form controls on every read, and its id comes
                // from the query string.
                ArticleCategoryT articleCategory = new ArticleCategoryT();
                articleCategory.ArticleCategoryID = this.IdArticleCategory;
                DropDownList ddl = (DropDownList)dvEditCategory.FindControl("ddlCategories");
                // With no parent selected, ArticleCategoryIDID keeps its default value.
                if (ddl.SelectedValue != "")
                {
                    articleCategory.ArticleCategoryIDID = Int32.Parse(ddl.SelectedValue);
                }
                ddl = (DropDownList)dvEditCategory.FindControl("ddlStatus");
                // ddlStatus must have a selected value, because Int16.Parse rejects an empty
                // string.
                articleCategory.Status = Int16.Parse(ddl.SelectedValue);
                CheckBox cb = (CheckBox)dvEditCategory.FindControl("cbActiveFlag");
                articleCategory.ActiveFlag = cb.Checked;
                // ModifiedDate is the server's local time at the moment the property is read.
                articleCategory.ModifiedDate = DateTime.Now;

                TextBox tb = (TextBox)dvEditCategory.FindControl("txtTitle");
                articleCategory.Name = tb.Text;

                CKEditor.NET.CKEditorControl ct = (CKEditor.NET.CKEditorControl)dvEditCategory.FindControl("ckeText");
                articleCategory.Description = ct.Text;

                return articleCategory;
            }
            set
            {
            }
        }

        public DataSourceContainer ArticleCategoriesDataSource
        {
            set
            {
                DropDownList ddlCategory = (DropDownList)dvEditCategory.FindControl("ddlCategories");
                ddlCategory.DataSource = value.DataSource;
                ddlCategory.DataTextField = value.DataTextFieldName;
                ddlCategory.DataValueField = value.DataValueFieldName;
                ddlCategory.DataBind();

                // A selected value of 0 or null leaves the list's default selection. Any other
                // value must match an item; for example, 5 selects the item whose value is "5".
                if (value.DataSelectedValue != 0 && value.DataSelectedValue != null)
                {
                    ddlCategory.Items.FindByValue(value.DataSelectedValue.ToString()).Selected = true;
                }

            }

    }

        public DataSourceContainer StatusDataSource
        {
            set
            {
                DropDownList ddlStatus = (DropDownList)dvEditCategory.FindControl("ddlStatus");
                ddlStatus.DataSource = value.DataSource;
                ddlStatus.DataTextField = value.DataTextFieldName;
                ddlStatus.DataValueField = value.DataValueFieldName;
                ddlStatus.DataBind();

                // Unlike the parent list, any value here is selected, including 0.
                if (value.DataSelectedValue.HasValue)
                {
                    ddlStatus.Items.FindByValue(value.DataSelectedValue.ToString()).Selected = true;
                }
            }
        }

        public bool DDLArticleCategoriesVisible
        {

            // A hidden parent list is not rendered at all; its
            // SelectedValue may then be empty when the category is read back.
            set { ((DropDownList)dvEditCategory.FindControl("ddlCategories")).Visible = value; }

        }

        public string PublishInformationSuccess
        {
            set
            {
                if (value != null)
                {
                    // The message is stored as well as shown, so one set before a redirect still
                    // appears on the next Page_Load.
                    MySession.Current.InformationSuccess = value;
                    this.divInformationSuccess.Visible = true;
                    this.lblInformationSuccess.Text = value;
                }
            }
        }

        public string PublishInformationNotice
        {
            set
            {
                if (value != null)
                {
                    this.divInformationNotice.Visible = true;
                    this.lblInformationNotice.Text = value;

                    MySession.Current.InformationNotice = value;
                }
            }
        }

        public string PublishException
        {
            set
            {
                if (value != null)
                {
                    // valCustom is marked invalid so the validation summary shows the message, and
                    // divError.Visible is what Save and exit checks before it redirects.
                    this.divError.Visible = true;
                    valCustom.ErrorMessage = value;
                    valCustom.IsValid = false;

                    MySession.Current.MessageError = value;
                }
            }
        }
    }
}
