/*
 * Backs an admin grid of article categories that works as a passive view. It raises parameterless
 * events, and subscribers read its search filters, sort state and selected category through the
 * interface properties. They push grid rows, dropdown sources, the maximum sequence and messages
 * back through setters. Row commands, bulk delete and row binding store a category ID in
 * _articleCategoryID before raising an event, because the ArticleCategory getter is the only way a
 * handler learns which row is meant. Sort column and direction persist across postbacks in
 * ViewState, and one-shot messages are taken from the session on each load.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using Portfolio.BL.Dictionary;
using Portfolio.UI.Common;
using Portfolio.Entities;
using Portfolio.IViews.Admin;
using Portfolio.IViews.Common;

namespace Portfolio.UI.Admin.Controls
{
    public partial class AdminArticleCategoriesGridControl : System.Web.UI.UserControl, IAdminArticleCategoriesView
    {
        #region -- Fields ---
        /// <summary>
        /// Category ID for the event about to be raised. Row commands, bulk delete and each bound
        /// row set it, and it is read back only through ArticleCategory.
        /// </summary>
        private int _articleCategoryID;
        /// <summary>
        /// Highest sequence value, written through MaxSeqArticleCategory and compared with each
        /// bound row's SeqCategory to decide whether its down button is hidden.
        /// </summary>
        private int _maxSeqArticleCategory;
        #endregion

        #region -- Events ---
        /// <summary>
        /// All events carry EventArgs.Empty, so handlers get their input from the view properties.
        /// This one asks for the grid to be rebound from the current filters, sort and paging.
        /// </summary>
        public event EventHandler<EventArgs> LoadArticleCategoriesSortBySearch;
        /// <summary>
        /// Asks for the search dropdowns to be refilled. It is raised with a grid reload on first
        /// load and after each delete or reorder.
        /// </summary>
        public event EventHandler<EventArgs> LoadFieldsSearch;
        public event EventHandler<EventArgs> DeleteArticleCategory;
        /// <summary>
        /// Raised once per bound data row, right after _articleCategoryID is set to that row, so a
        /// handler can supply the maximum sequence before the arrow checks run.
        /// </summary>
        public event EventHandler<EventArgs> SetMaxSeqArticleCategory;
        /// <summary>
        /// Move the category held in _articleCategoryID one step up or down in the sequence.
        /// </summary>
        public event EventHandler<EventArgs> SetUpSeq;
        public event EventHandler<EventArgs> SetDownSeq;
        #endregion

        #region -- Page Events ---
        /// <summary>
        /// Grid and dropdowns are filled only on the first request. On postbacks ViewState keeps
        /// them, and the handler for the triggering control asks for a reload when one is needed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
                if (LoadFieldsSearch != null) LoadFieldsSearch(this, EventArgs.Empty);
            }

            // Działania jeśli istnieje komunikat w zmiennej sesyjnej
            if (MySession.Current.MessageError != null)
            {
                // Each session message is shown and then cleared at once, so a message stored
                // before a redirect appears on one load only.
                PublishException = MySession.Current.MessageError;
                MySession.Current.MessageError = null;
            }

            if (MySession.Current.InformationSuccess != null)
            {
                // Success and notice messages set the panel and label directly, with the same
                // effect as the non-null branch of PublishInformationSuccess and
                // PublishInformationNotice.
                divInformationSuccess.Visible = true;
                lblInformationSuccess.Text = MySession.Current.InformationSuccess;
                MySession.Current.InformationSuccess = null;
            }

            if (MySession.Current.InformationNotice != null)
            {
                divInformationNotice.Visible = true;
                lblInformationNotice.Text = MySession.Current.InformationNotice;
                MySession.Current.InformationNotice = null;
            }
        }

        /// <summary>
        /// Dispatches on the lowercased command name, so names that differ only in case still
        /// match, and unknown names do nothing. The clicked button's CommandArgument carries the
        /// category ID.
        /// </summary>
        protected void gvCategories_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            switch (e.CommandName.ToLower())
            {
                case "imgbtnedit":
                    ImageButton imgbtnEdit = (ImageButton)e.CommandSource;
                    // Edit leaves this page and passes the ID to the category edit page in the
                    // query string. Response.Redirect ends the request here, so the break is not
                    // reached.
                    Response.Redirect("~/Admin/AdminEditArticleCategory.aspx?articleCategoryId=" + Convert.ToInt32(imgbtnEdit.CommandArgument));
                    break;
                case "imgbtndelete":
                    ImageButton imgbtnDelete = (ImageButton)e.CommandSource;
                    // The ID has to be stored before the event fires, because ArticleCategory
                    // reads this field. The grid and search dropdowns are rebuilt afterwards so
                    // the removed category disappears from both.
                    _articleCategoryID = Convert.ToInt32(imgbtnDelete.CommandArgument);
                    if (DeleteArticleCategory != null) DeleteArticleCategory(this, EventArgs.Empty);
                    if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
                    if (LoadFieldsSearch != null) LoadFieldsSearch(this, EventArgs.Empty);
                    break;
                case "imgbtnup":
                    ImageButton imgbtnUp = (ImageButton)e.CommandSource;
                    // Reordering follows the same steps: store the ID, raise the move event, then
                    // rebind so the new order and the hidden or shown arrows take effect.
                    _articleCategoryID = Convert.ToInt32(imgbtnUp.CommandArgument);
                    if (SetUpSeq != null) SetUpSeq(this, EventArgs.Empty);
                    if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
                    if (LoadFieldsSearch != null) LoadFieldsSearch(this, EventArgs.Empty);
                    break;
                case "imgbtndown":
                    ImageButton imgbtnDown = (ImageButton)e.CommandSource;
                    _articleCategoryID = Convert.ToInt32(imgbtnDown.CommandArgument);
                    if (SetDownSeq != null) SetDownSeq(this, EventArgs.Empty);
                    if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
                    if (LoadFieldsSearch != null) LoadFieldsSearch(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// The new page index is set before the rebind, so the DataBind in
        /// ArticleCategoriesDataBind shows that page.
        /// </summary>
        protected void gvListCategories_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gvListCategories.PageIndex = e.NewPageIndex;
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
        }

        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page size is taken from the selected item's text, not its value, so the text must be
            // an integer; for example "25" gives 25 rows per page.
            gvListCategories.PageSize = Convert.ToInt32(ddlPageSize.SelectedItem.Text);
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
        }

        /// <summary>
        /// Direction toggles only when the same column is clicked again, and a new column always
        /// starts ascending. For example, clicking Title twice gives Ascending and then Descending,
        /// and clicking Status next gives Ascending. e.SortDirection is overwritten from the stored
        /// string.
        /// </summary>
        protected void gvListCategories_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Załatwienie kierunku sortowania
            if (e.SortExpression == SortExpression)
            {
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
                e.SortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                SortDirection = "Ascending";
            }

            // Set previous property
            SortExpression = e.SortExpression;
        }

        /// <summary>
        /// Runs after Sorting. It strips the arrow from every header, adds one to the column
        /// matching the stored SortExpression, and then asks for a rebind so the subscriber can
        /// return rows in that order.
        /// </summary>
        protected void gvListCategories_Sorted(object sender, EventArgs e)
        {
            // Iterate through the Columns collection.
            foreach (DataControlField field in ((GridView)sender).Columns)
            {
                // Usunąć strzałki z headerText
                Regex regex = new Regex(@"\s[\u25bc\u25b2]");
                // The pattern matches one whitespace character followed by either arrow, which is
                // exactly what is appended below, so repeated sorts do not stack arrows.
                field.HeaderText = regex.Replace(field.HeaderText, "");

                // The null check skips columns with no sort expression. Only the column equal to
                // the stored expression gets ▲ for "Ascending" or ▼ for any other direction.
                if (field.SortExpression != null && field.SortExpression == SortExpression)
                {
                    // This is the header cell for the column being sorted.
                    // Display an up or down image based on the direction.
                    if (SortDirection == "Ascending")
                    {
                        field.HeaderText += " ▲";
                    }
                    else
                    {
                        field.HeaderText += " ▼";
                    }
                }
            }

            // Wywolanie ładowania gridu
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
        }

        /// <summary>
        /// Search only requests a rebind. The title text and dropdown filters are read together
        /// through the Search properties.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each filter dropdown rebinds at once on change, using all current filters, not only the
        /// one that changed.
        /// </summary>
        protected void ddlCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
        }

        protected void ddlStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
        }

        protected void ddlActive_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises DeleteArticleCategory once per checked row on the current page, reusing
        /// _articleCategoryID for each one. The checkbox Text holds the category ID. The grid and
        /// dropdowns are rebuilt once, after the loop, so Rows stays the pre-delete set while it is
        /// being iterated.
        /// </summary>
        protected void imgbtnDeleteChecked_Click(object sender, EventArgs e)
        {
            foreach (GridViewRow row in gvListCategories.Rows)
            {
                CheckBox cb = row.FindControl("cbSelect") as CheckBox;
                if (cb.Checked)
                {
                    _articleCategoryID = Convert.ToInt32(cb.Text);
                    if (DeleteArticleCategory != null) DeleteArticleCategory(this, EventArgs.Empty);
                }
            }
            if (LoadArticleCategoriesSortBySearch != null) LoadArticleCategoriesSortBySearch(this, EventArgs.Empty);
            if (LoadFieldsSearch != null) LoadFieldsSearch(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets every row checkbox on the current grid page to the header checkbox's state. Rows
        /// holds only the rendered page, so rows on other pages are not touched.
        /// </summary>
        protected void cbAllSelect_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;

            if (cb.Checked)
            {
                // Zaznacz wszytkie cb
                foreach (GridViewRow row in gvListCategories.Rows)
                {
                    ((CheckBox)row.FindControl("cbSelect")).Checked = true;
                }
            }
            else
            {
                // Odznacz wszytkie cb
                foreach (GridViewRow row in gvListCategories.Rows)
                {
                    ((CheckBox)row.FindControl("cbSelect")).Checked = false;
                }
            }
        }

        protected void imgbtnAddCategory_Click(object sender, EventArgs e)
        {
            // Adding opens the same edit page that Edit uses, but with no articleCategoryId in the
            // query string.
            Response.Redirect("~/Admin/AdminEditArticleCategory.aspx");
        }

        protected void imgbtnCancel_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("~/Admin/AdminMain.aspx");
        }
        #endregion // -- END OF Page Events

        #region -- Gridview Event ---
        /// <summary>
        /// Formats each data row as it binds: it maps Status to display text, styles rows by
        /// whether cell 3 is empty, and hides move arrows at the ends of the sequence. Header,
        /// footer and pager rows are skipped. Cell indexes 3, 4 and 5 depend on the grid's column
        /// order.
        /// </summary>
        protected void gvListCategories_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Status 0, 1 or 2 is replaced in cell 5 by the matching dictionary text. Any
                // other value leaves the cell as bound.
                switch (DataBinder.Eval(e.Row.DataItem, "Status").ToString())
                {
                    case "0":
                        e.Row.Cells[5].Text = CommonDictionary.Instance.GetStatusDictionary()[0];
                        break;
                    case "1":
                        e.Row.Cells[5].Text = CommonDictionary.Instance.GetStatusDictionary()[1];
                        break;
                    case "2":
                        e.Row.Cells[5].Text = CommonDictionary.Instance.GetStatusDictionary()[2];
                        break;
                }

                // Jeżeli parent poryszac się po strzałkach góra dół
                if (e.Row.Cells[3].Text == "&nbsp;")
                {
                    // An empty bound cell renders as &nbsp;, so these rows get red arrow icons.
                    // Rows with a value in cell 3 instead have their sequence label indented by
                    // two non-breaking spaces.
                    ImageButton imgbDown = ((ImageButton)e.Row.Cells[4].FindControl("imgbtnDown"));
                    imgbDown.ImageUrl = "~/Admin/AdminTheme/img/icons/small/down_red.png";

                    ImageButton imgbUp = ((ImageButton)e.Row.Cells[4].FindControl("imgbtnUp"));
                    imgbUp.ImageUrl = "~/Admin/AdminTheme/img/icons/small/up_red.png";
                }
                else
                {
                    Label lblSeq = ((Label)e.Row.Cells[4].FindControl("lblSeqCategory"));
                    lblSeq.Text = "&nbsp;&nbsp;" + lblSeq.Text;
                }


                // Each row raises SetMaxSeqArticleCategory with its own ID, so
                // _maxSeqArticleCategory can be refreshed per row before the down-arrow check.
                // After binding, _articleCategoryID holds the last bound row's ID.
                _articleCategoryID = int.Parse(DataBinder.Eval(e.Row.DataItem, "ArticleCategoryID").ToString());
                if (SetMaxSeqArticleCategory != null) SetMaxSeqArticleCategory(this, EventArgs.Empty);

                // Jeżeli sequence == 1 to ma zablokować imgbtnUp
                if (DataBinder.Eval(e.Row.DataItem, "SeqCategory").ToString() == "1")
                {
                    ImageButton imgbUp = ((ImageButton)e.Row.Cells[4].FindControl("imgbtnUp"));
                    imgbUp.Visible = false;
                }

                // Jeżeli sequence == maxSequence to ma zablokować imgbtnDown
                if (DataBinder.Eval(e.Row.DataItem, "SeqCategory").ToString() == _maxSeqArticleCategory.ToString())
                {
                    // The comparison is by string. For example, SeqCategory 4 with a maximum of 4
                    // hides the down button, and a row that is both first and last loses both
                    // buttons.
                    ImageButton imgbDown = ((ImageButton)e.Row.Cells[4].FindControl("imgbtnDown"));
                    imgbDown.Visible = false;
                }
            }
        }
        #endregion // -- END OF Gridview Event

        #region implementation of IAdminArticleCategoriesView
        /// <summary>
        /// Setting the list binds the grid at once with its current PageIndex and PageSize.
        /// </summary>
        public IList<ArtcileCategoriesGridV> ArticleCategoriesDataBind
        {
            set
            {
                this.gvListCategories.DataSource = value;
                this.gvListCategories.DataBind();
            }
        }

        /// <summary>
        /// Write-only. The value is used only by the down-arrow check in
        /// gvListCategories_RowDataBound.
        /// </summary>
        public int MaxSeqArticleCategory
        {
            set { _maxSeqArticleCategory = value; }
        }

        /// <summary>
        /// Builds a new ArticleCategoryT on each read and sets only ArticleCategoryID, from
        /// _articleCategoryID.
        /// </summary>
        public ArticleCategoryT ArticleCategory
        {
            get
            {
                ArticleCategoryT articleCategoryT = new ArticleCategoryT();
                articleCategoryT.ArticleCategoryID = _articleCategoryID;

                return articleCategoryT;
            }
        }

        /// <summary>
        /// Stored sort column. The first read returns an empty string rather than null.
        /// </summary>
        public string SortExpression
        {
            get
            {
                if (ViewState["PreviousSortExpression"] == null)
                {
                    ViewState["PreviousSortExpression"] = "";
                }

                return (string)ViewState["PreviousSortExpression"];
            }
            set { ViewState["PreviousSortExpression"] = value; }
        }

        /// <summary>
        /// Direction is kept as a string and defaults to "Ascending". Sorting and Sorted compare
        /// against that exact text.
        /// </summary>
        public string SortDirection
        {
            get
            {
                if (ViewState["PreviousSortDirection"] == null)
                {
                    ViewState["PreviousSortDirection"] = "Ascending";
                }

                return (string)ViewState["PreviousSortDirection"];
            }
            set { ViewState["PreviousSortDirection"] = value; }
        }

        /// <summary>
        /// Raw text box value, which may be empty.
        /// </summary>
        public string SearchTitle
        {
            get { return txtSearchTitle.Text; }
        }

        /// <summary>
        /// An empty selected value is the placeholder item and is reported as null, meaning no
        /// filter. Any other value must parse as an int.
        /// </summary>
        public int? SearchArticleCategories
        {
            get
            {
                if (string.IsNullOrEmpty(ddlCategories.SelectedValue))
                    return null;
                return int.Parse(ddlCategories.SelectedValue);
            }
        }

        /// <summary>
        /// The value is parsed as an integer and then converted, so "0" gives false and any other
        /// integer gives true. An empty value gives null.
        /// </summary>
        public bool? SearchActive
        {
            get
            {
                if (string.IsNullOrEmpty(ddlActive.SelectedValue))
                    return null;
                return Convert.ToBoolean(int.Parse(ddlActive.SelectedValue));
            }
        }

        /// <summary>
        /// The value must parse as a byte, 0 to 255. An empty value gives null.
        /// </summary>
        public byte? SearchStatus
        {
            get
            {
                if (string.IsNullOrEmpty(ddlStatus.SelectedValue))
                    return null;
                return byte.Parse(ddlStatus.SelectedValue);
            }
        }

        /// <summary>
        /// Null hides the success panel and clears the label. Any other text, even an empty string,
        /// shows it.
        /// </summary>
        public string PublishInformationSuccess
        {
            set
            {
                if (value != null)
                {
                    this.divInformationSuccess.Visible = true;
                    this.lblInformationSuccess.Text = value;

                }
                else
                {
                    this.divInformationSuccess.Visible = false;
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
                }
                else
                {
                    this.divInformationNotice.Visible = false;
                    this.lblInformationNotice.Text = value;
                }
            }
        }

        /// <summary>
        /// Only non-null input has an effect: the custom validator is forced invalid so its message
        /// is shown. Null leaves any earlier error as it was.
        /// </summary>
        public string PublishException
        {
            set
            {
                if (value != null)
                {
                    this.divError.Visible = true;
                    this.valCustom.ErrorMessage = value;
                    this.valCustom.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Clears the list and re-adds a placeholder with an empty value before binding.
        /// SearchArticleCategories reads that empty value as no filter.
        /// </summary>
        public DataSourceContainer ArticleCategoriesDataSource
        {
            set
            {
                ddlCategories.Items.Clear();
                ddlCategories.Items.Add(new ListItem("-wybierz kat. nadrzędną-", ""));

                ddlCategories.DataSource = value.DataSource;
                ddlCategories.DataTextField = value.DataTextFieldName;
                ddlCategories.DataValueField = value.DataValueFieldName;
                ddlCategories.DataBind();
            }
        }

        /// <summary>
        /// Same pattern as the category list; the empty placeholder value makes SearchStatus return
        /// null.
        /// </summary>
        public DataSourceContainer StatusDataSource
        {
            set
            {
                this.ddlStatus.Items.Clear();
                this.ddlStatus.Items.Add(new ListItem("-wybierz status-", ""));

                this.ddlStatus.DataSource = value.DataSource;
                this.ddlStatus.DataTextField = value.DataTextFieldName;
                this.ddlStatus.DataValueField = value.DataValueFieldName;
                this.ddlStatus.DataBind();
            }
        }

        /// <summary>
        /// Same pattern again; the empty placeholder value makes SearchActive return null.
        /// </summary>
        public DataSourceContainer ActiveDataSource
        {
            set
            {
                this.ddlActive.Items.Clear();
                this.ddlActive.Items.Add(new ListItem("-wybierz aktywność-", ""));

                this.ddlActive.DataSource = value.DataSource;
                this.ddlActive.DataTextField = value.DataTextFieldName;
                this.ddlActive.DataValueField = value.DataValueFieldName;
                this.ddlActive.DataBind();
            }
        }
        /// <summary>
        /// No placeholder here. After binding, the item whose value equals DataSelectedValue is
        /// marked selected, so that value must be among the bound values.
        /// </summary>
        public DataSourceContainer PageSizeDataSource
        {
            set
            {
                this.ddlPageSize.DataSource = value.DataSource;
                this.ddlPageSize.DataTextField = value.DataTextFieldName;
                this.ddlPageSize.DataValueField = value.DataValueFieldName;
                this.ddlPageSize.DataBind();

                this.ddlPageSize.Items.FindByValue(value.DataSelectedValue.ToString()).Selected = true;
            }
        }
        #endregion

    }
}
