/*
 * Admin article list: shows a sortable, paged grid of articles with category, status, active and
 * title filters, and handles deleting one row or all checked rows. The control implements its view
 * interface by raising events (LoadFieldsSearch, LoadArticlesSortBySearch, DeleteArticle) and
 * exposing filter, sort and ID properties to their handlers. Setter properties bind results and
 * toggle the message panels. Nearly every UI action first updates grid or ViewState state and then
 * raises LoadArticlesSortBySearch, so the reload sees the new page, page size, sort or filter.
 * Sort column and direction live in ViewState, while the ID to delete lives only in a field for
 * the current request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Portfolio.IViews;
using Portfolio.IViews.Admin;
using Portfolio.Entities;
using System.Text.RegularExpressions;
using Portfolio.IViews.Common;

namespace Portfolio.UI.Admin.Controls
{
    public partial class AdminArticlesGridControl : System.Web.UI.UserControl, IAdminArticlesView
    {

        /// <summary>
        /// Holds the ID of the article being deleted in this request only, since it is not kept
        /// across postbacks. It is set just before each DeleteArticle raise and read back through
        /// Article.
        /// </summary>
        private int _articleID;

		#region ItemEventHandlers
		/// <summary>
		/// Raised after every change to paging, page size, sort or filters, and after deletions, to
		/// request a fresh article list.
		/// </summary>
		public event EventHandler<EventArgs> LoadArticlesSortBySearch;
        public event EventHandler<EventArgs> DeleteArticle;
        /// <summary>
        /// Raised only on the first, non-postback load, to fill the filter and page-size lists.
        /// </summary>
        public event EventHandler<EventArgs> LoadFieldsSearch;
        #endregion

        #region TransferedProperties

        /// <summary>
        /// The grid binds inside the setter, so assigning the list redraws it at once with its
        /// current PageIndex and PageSize.
        /// </summary>
        public IList<ArtilcesGridV> ArticlesDataBind
		{
			set 
			{
				gvListArticles.DataSource = value;
				gvListArticles.DataBind();
			}
		}

        /// <summary>
        /// Builds a new ArticleT carrying only ArticleID, which is 0 unless a delete handler has
        /// set _articleID earlier in this request.
        /// </summary>
        public ArticleT Article
        {
            get
            {
                ArticleT articleT = new ArticleT();
                articleT.ArticleID = _articleID;

                return articleT;
            }
        }

        /// <summary>
        /// Kept in ViewState as the text "Ascending" or "Descending"; the first read stores
        /// "Ascending" as the default.
        /// </summary>
        public string SortDirection
        {
            get
            {
                if (this.ViewState["PreviousSortDirection"] == null)
                {
                    this.ViewState["PreviousSortDirection"] = "Ascending";
                }
                return (String)this.ViewState["PreviousSortDirection"];
            }
            set
            {
                this.ViewState["PreviousSortDirection"] = value;
            }
        }

        /// <summary>
        /// Defaults to "Title", so before any click the grid is treated as sorted by title
        /// ascending (see the example in gvListArticles_Sorting).
        /// </summary>
        public string SortExpression
        {
            get
            {
                if (this.ViewState["PreviousSortExpression"] == null)
                {
                    this.ViewState["PreviousSortExpression"] = "Title";
                }
                return (String)this.ViewState["PreviousSortExpression"];
            }
            set
            {
                this.ViewState["PreviousSortExpression"] = value;
            }
        }

        public string SearchTitle
        {
            get
            {
                return txtSearchTitle.Text;
            }

        }

        /// <summary>
        /// Each DataSourceContainer setter binds its dropdown using the given text and value field
        /// names.
        /// </summary>
        public DataSourceContainer CategoriesDataSource
        {
            set
            {
                ddlCategories.DataSource = value.DataSource;
                ddlCategories.DataTextField = value.DataTextFieldName;
                ddlCategories.DataValueField = value.DataValueFieldName;
                ddlCategories.DataBind();
            }
        }

        public DataSourceContainer StatusDataSource
        {
            set
            {
                ddlStatus.DataSource = value.DataSource;
                ddlStatus.DataTextField = value.DataTextFieldName;
                ddlStatus.DataValueField = value.DataValueFieldName;
                ddlStatus.DataBind();
            }
        }

        public DataSourceContainer ActiveDataSource
        {
            set
            {
                ddlActive.DataSource = value.DataSource;
                ddlActive.DataTextField = value.DataTextFieldName;
                ddlActive.DataValueField = value.DataValueFieldName;
                ddlActive.DataBind();
            }
        }

        public DataSourceContainer PageSizeDataSource
        {
            set
            {
                ddlPageSize.DataSource = value.DataSource;
                ddlPageSize.DataTextField = value.DataTextFieldName;
                ddlPageSize.DataValueField = value.DataValueFieldName;
                ddlPageSize.DataBind();
                // After binding, preselects the item whose value equals DataSelectedValue in
                // string form; a selected value of 10 selects the item with value "10".
                ddlPageSize.Items.FindByValue(value.DataSelectedValue.ToString()).Selected = true;
            }
        }

        /// <summary>
        /// An empty selected value gives null; otherwise the value is parsed as int, so non-numeric
        /// text throws FormatException.
        /// </summary>
        public int? SearchCategories
        {
            get
            {
                if (String.IsNullOrEmpty(ddlCategories.SelectedValue))
                    return null;
                else
                    return int.Parse(ddlCategories.SelectedValue);
            }
        }

        /// <summary>
        /// The active dropdown holds numbers: "0" maps to false, any other integer such as "1" maps
        /// to true, and an empty value gives null.
        /// </summary>
        public bool? SearchActive
        {
            get
            {
                if (String.IsNullOrEmpty(ddlActive.SelectedValue))
                    return null;
                else
                   return Convert.ToBoolean(int.Parse(ddlActive.SelectedValue));
            }
        }

        /// <summary>
        /// Parsed as byte, so a value above 255 throws OverflowException; an empty value gives
        /// null.
        /// </summary>
        public byte? SearchStatus
        {
            get
            {
                if (String.IsNullOrEmpty(ddlStatus.SelectedValue))
                    return null;
                else
                    return byte.Parse(ddlStatus.SelectedValue);
            }
        }

        /// <summary>
        /// Shows or hides the updated-article success panel; Page_Load sets it from the session
        /// flag.
        /// </summary>
        public bool IsArticleUpdated
        {
            set
            {
                divSuccess.Visible = value;
            }
        }

        public bool IsArticleDel
        {
            set
            {
                divSuccessDel.Visible = value;
            }
        }

        public bool IsArticleDelSel
        {
            set
            {
                divSuccessDelSel.Visible = value;
            }
        }
        #endregion

        #region SetState

        /// <summary>
        /// Shows the error panel and marks the custom validator invalid with the message, so the
        /// validation summary lists it on this render.
        /// </summary>
        public string PublishException
        {
            set
            {
                divError.Visible = true;
                valCustom.ErrorMessage = value;
                valCustom.IsValid = false;
            }
        }

        #endregion

        #region UIEvents

        /// <summary>
        /// Page_Load runs before postback event handlers. The delete messages are reset here and
        /// set afterwards by the delete handlers, so each message appears only in the request that
        /// caused it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On the first load the filters are bound before the list is requested, so the Search
            // properties read populated dropdowns.
            if (!Page.IsPostBack)
            {
                if(LoadFieldsSearch != null)
                    LoadFieldsSearch(this, EventArgs.Empty);

                if (LoadArticlesSortBySearch != null)
                    LoadArticlesSortBySearch(this, EventArgs.Empty);
            }
            
            // A value of 1 left in session shows the update message once, and the key is then
            // cleared so it does not show again on the next postback; the article page's error text
            // under the same key shows nothing.
            if(Equals(Session["message_error"], 1))
            {
                IsArticleUpdated = true;
                Session["message_error"] = null;
            }
            else
            {
                IsArticleUpdated = false;
            }

            IsArticleDel = false;
            IsArticleDelSel = false;
            
        }

        protected void gvArticles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Command names are lowercased, so matching ignores the case used in the markup; any
            // other command falls to default and does nothing.
            switch (e.CommandName.ToLower())
            {
                case "imgbtnedit":
                        ImageButton edit_ib = (ImageButton)e.CommandSource;
                        // The button's CommandArgument carries the article ID, which goes to the
                        // editor in the articleId query string.
                        Response.Redirect("~/Admin/AdminEditArticle.aspx?articleId=" + Convert.ToInt32(edit_ib.CommandArgument));
                        break;
                case "imgbtndelete":
                        ImageButton del_ib = (ImageButton)e.CommandSource;
                        // The ID must be stored before DeleteArticle is raised, because handlers
                        // reach it only through the Article property.
                        _articleID = Convert.ToInt32(del_ib.CommandArgument);
                        if(DeleteArticle != null)
                            DeleteArticle(this, EventArgs.Empty);


                        // Rebinds the grid after the delete.
                        if(LoadArticlesSortBySearch != null)
                            LoadArticlesSortBySearch(this, EventArgs.Empty);
                        break;
                default:
                        break;

            }
                                
        }

        protected void gvListArticles_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index is set before the reload, because the ArticlesDataBind rebind uses the
            // grid's current PageIndex.
            gvListArticles.PageIndex = e.NewPageIndex;

            if(LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty);

        }

        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PageSize is changed before the reload for the same reason; the value is the
            // dropdown's selection converted to int.
            gvListArticles.PageSize = Convert.ToInt32(ddlPageSize.SelectedValue);

            if(LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty);
        }


        protected void gvListArticles_Sorting(object sender, GridViewSortEventArgs e)
        {

            // With the defaults "Title" and "Ascending", a first click on the Title header flips
            // the sort to Descending and a second click flips it back. Clicking any other column
            // starts it at Ascending and makes it the new SortExpression.
            if (SortExpression == e.SortExpression)
            {
                //If the sorting column is the same as the previous one, check the sorting order                        
                if (SortDirection == "Ascending")
                {
                    e.SortDirection = System.Web.UI.WebControls.SortDirection.Descending;
                    SortDirection = "Descending";
                }
                else
                {
                    e.SortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                    SortDirection = "Ascending";
                }
            }
            else
            {
                //Set new sorting column and direction
                e.SortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                SortDirection = "Ascending";
            }

            // Stored last, after the comparison above has used the previous column.
            SortExpression = e.SortExpression;
        }

        /// <summary>
        /// Runs after Sorting has updated the ViewState values, so the header arrows and the reload
        /// use the new sort.
        /// </summary>
        protected void gvListArticles_Sorted(object sender, EventArgs e)
        {

            //Remove previous sort arrows and mark the sorted column
            foreach (DataControlField dc in ((GridView)sender).Columns)
            {
                // Matches a space followed by a down or up triangle, the exact suffix appended
                // below, so each header keeps at most one arrow.
                Regex r = new Regex(@"\s(\u25bc|\u25b2)");
                dc.HeaderText = r.Replace(dc.HeaderText, "");

                // Only the column whose SortExpression equals the stored one gets an arrow: up for
                // ascending, down for descending.
                if (dc.SortExpression != null && dc.SortExpression == SortExpression)
                {
                    if (SortDirection == "Ascending")
                        dc.HeaderText += " ▲";
                    else
                        dc.HeaderText += " ▼";

                }
            }

            if(LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty);
        }

        /// <summary>
        /// The search button and the three filter dropdowns below only trigger a reload; handlers
        /// read the filter values through the Search properties.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty); 
        }

        protected void ddlCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty);
        }

        protected void ddlStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty);
        }

        protected void ddlActive_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty);

        }

        protected void imgbtnDeleteChecked_Click(object sender, EventArgs e)
        {
            // Visits only the rows on the current grid page; each checked row's checkbox Text
            // holds that row's article ID.
            foreach (GridViewRow row in gvListArticles.Rows)
            {
                CheckBox cb_select = row.FindControl("cbSelect") as CheckBox;
                if (cb_select.Checked)
                {
                    _articleID = Convert.ToInt32(cb_select.Text);
                    
                    if (DeleteArticle != null)
                    {
                        // DeleteArticle is raised once per checked row, each time with _articleID
                        // set to that row's ID; the selected-rows message replaces the
                        // single-delete one.
                        DeleteArticle(this, EventArgs.Empty);
                        IsArticleDel = false;
                        IsArticleDelSel = true;
                    }
                }
            }

            // Reloads once after the loop, whether or not any row was checked.
            if (LoadArticlesSortBySearch != null)
                LoadArticlesSortBySearch(this, EventArgs.Empty);
        }

        protected void cbAllSelect_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb_Select_All = (CheckBox)sender;

            // Copies the header checkbox state onto every row checkbox on the current page,
            // without a reload.
            if (cb_Select_All.Checked)
            {
                foreach (GridViewRow row in gvListArticles.Rows)
                {
                    (row.FindControl("cbSelect") as CheckBox).Checked = true;
                }
            }
            else
            {
                foreach (GridViewRow row in gvListArticles.Rows)
                {
                    (row.FindControl("cbSelect") as CheckBox).Checked = false;
                }
            }
        }

        protected void imgbtnAddArticle_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/AdminEditArticle.aspx");
        }

        #endregion

        protected void imgbtnCancel_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("~/Admin/AdminMain.aspx");
        }

        protected void gvListArticles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows carry a DataItem, so header and footer rows are skipped.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Status codes "0", "1" and "2" are replaced with display text in the sixth cell
                // (index 5), which depends on the markup's column order; any other value keeps the
                // bound text.
                string status = DataBinder.Eval(e.Row.DataItem, "Status").ToString();

                switch (status)
                {
                    case "0":
                        e.Row.Cells[5].Text = "Nieopublikowany";
                        break;
                    case "1":
                        e.Row.Cells[5].Text = "Opublikowany";
                        break;
                    case "2":
                        e.Row.Cells[5].Text = "Archiwalny";
                        break;
                    default:
                        break;    
                }
            }

        }
    }
}
