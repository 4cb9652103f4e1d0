/*
 * Exercises the admin article pages through signed-in Site sessions, using articles and categories
 * already present by their Polish titles and adding rows of its own where it deletes or edits.
 * Grid cells are read by column index, and form fields by the name suffix of the server control.
 * Clicks are posts that name either a button or a postback target together with an argument, such
 * as a GridView sort or page command. The last add test also opens the public home page to see the
 * edit reach the site.
 */
namespace Portfolio.Tests;

/// <summary>The articles list (AdminArticles.aspx) and the article page (AdminEditArticle.aspx).</summary>
public class ArticleTests
{
    /// <summary>
    /// Cell indexes for Column: 1 holds the title and 5 the status text; the sort test reads 2 for
    /// the category.
    /// </summary>
    private const int Title = 1, Status = 5;

    /// <summary>Fills the article form; the category is given by its name.</summary>
    private static Dictionary<string, string> Form(Site site, string category, string title, string date, string status = "0") => new()
    {
        [site.Field("ddlCategories")] = site.Page.QuerySelectorAll("select[name$=ddlCategories] option").First(o => o.TextContent == category).GetAttribute("value"),
        [site.Field("ddlStatus")] = status,
        [site.Field("cbActiveFlag")] = "on",
        [site.Field("txtTitle")] = title,
        [site.Field("txtSubTitle")] = "Podtytuł",
        [site.Field("txtRegisterDate")] = date,
        [site.Field("ckeText")] = "<p>Treść <b>" + title + "</b></p>"
    };

    /// <summary>Adds an article through the article page and returns its id.</summary>
    private static async Task<string> Add(Site site, string title, string category = "Kontakt", string status = "0", string date = "2020-01-01 10:00")
    {
        // The article page with no query is the add form; it must be loaded so that Form can look
        // up the category option's value by its text.
        await site.Get("/Admin/AdminEditArticle.aspx");
        // An image button posts its click position as name.x and name.y, and ASP.NET takes the
        // name.x field as the click, hence the ".x" suffix.
        await site.Post(Form(site, category, title, date, status), button: site.Field("imgbtnSave") + ".x");
        // A successful add redirects with articleId in the query; after a failure the query has
        // none, and the result is null.
        return System.Web.HttpUtility.ParseQueryString(site.Url.Query)["articleId"];
    }

    private static async Task<Site> List()
    {
        // A new signed-in session each time, so filter or sort state kept in another test's
        // session doesn't carry over.
        var site = await Site.SignedIn();
        await site.Get("/Admin/AdminArticles.aspx");
        return site;
    }

    [Fact]
    public async Task ArticlesList_ShowsTheArticlesWithTheirStatusTexts()
    {
        var site = await List();

        var titles = site.Column(Title);
        Assert.Contains("Moje projekty", titles);
        // The status cell is read at the row index where the title was found.
        Assert.Equal("Nieopublikowany", site.Column(Status)[Array.IndexOf(titles, "Szkic nowego projektu")]);
        Assert.Equal("Opublikowany", site.Column(Status)[Array.IndexOf(titles, "Moje projekty")]);
    }

    [Fact]
    public async Task Filters_NarrowTheList_AndClearingThemShowsAllAgain()
    {
        var site = await List();
        var all = site.Column(Title);

        await site.Post(new() { [site.Field("txtSearchTitle")] = "projekt" }, button: site.Field("btnSearch"));
        Assert.All(site.Column(Title), t => Assert.Contains("projekt", t, StringComparison.OrdinalIgnoreCase));
        Assert.Contains("Szkic nowego projektu", site.Column(Title));

        // Only the changed field is given and the others keep their current values, which is why
        // the next post clears the title and status explicitly.
        await site.Post(new() { [site.Field("ddlStatus")] = "0" }, target: site.Field("ddlStatus"));
        Assert.All(site.Column(Status), s => Assert.Equal("Nieopublikowany", s));
        Assert.DoesNotContain("Moje projekty", site.Column(Title));

        // Active "0" lists only inactive rows, so the hidden entry appears and the active welcome
        // article drops out.
        await site.Post(new() { [site.Field("txtSearchTitle")] = "", [site.Field("ddlStatus")] = "", [site.Field("ddlActive")] = "0" }, target: site.Field("ddlActive"));
        Assert.Contains("Ukryty wpis", site.Column(Title));
        Assert.DoesNotContain("Witaj na mojej stronie", site.Column(Title));

        await site.Post(new() { [site.Field("ddlActive")] = "", [site.Field("ddlCategories")] = "4" }, target: site.Field("ddlCategories"));
        Assert.Equal(new[] { "Portal z artykułami" }, site.Column(Title));

        await site.Post(new() { [site.Field("ddlCategories")] = "" }, target: site.Field("ddlCategories"));
        // With every filter cleared, the row count must match the first, unfiltered load.
        Assert.Equal(all.Length, site.Column(Title).Length);
    }

    [Fact]
    public async Task HeaderClick_SortsAscendingWithAnArrow_AndASecondClickDescending()
    {
        var site = await List();
        // Sort and page commands go to the grid's postback target, not to a form field.
        var grid = site.Target("gvListArticles");

        // The "Sort$" argument names the sort expression; the first click sorts ascending and puts
        // an up arrow on the header.
        await site.Post(target: grid, argument: "Sort$CategoryName");
        var categories = site.Column(2);
        Assert.Equal(categories.Order(StringComparer.CurrentCulture), categories);
        Assert.Contains("Kategoria ▲", site.Text);

        await site.Post(target: grid, argument: "Sort$CategoryName");
        // A second click on the same expression reverses the order, and the arrow flips with no up
        // arrow left.
        Assert.Equal(categories.Order(StringComparer.CurrentCulture).Reverse(), site.Column(2));
        Assert.Contains("Kategoria ▼", site.Text);
        Assert.DoesNotContain("▲", site.Text);
    }

    [Fact]
    public async Task PageSize_ChangesTheRowsPerPage_AndPagingShowsTheRest()
    {
        var site = await List();
        var count = site.Column(Title).Length;
        Assert.True(count > 5);

        await site.Post(new() { [site.Field("ddlPageSize")] = "5" }, target: site.Field("ddlPageSize"));
        Assert.Equal(5, site.Column(Title).Length);

        await site.Post(target: site.Target("gvListArticles"), argument: "Page$2");
        // Page$2 holds the remaining rows, at most five; e.g. 8 rows leave 3 here.
        Assert.Equal(Math.Min(5, count - 5), site.Column(Title).Length);
    }

    [Fact]
    public async Task Delete_RemovesTheRow_AndDeleteChecked_RemovesEveryCheckedRow()
    {
        var site = await Site.SignedIn();
        var ids = new List<string>();
        foreach (var title in new[] { "Do usunięcia A", "Do usunięcia B", "Do usunięcia C" })
            ids.Add(await Add(site, title));
        await site.Get("/Admin/AdminArticles.aspx");
        // The search narrows the grid to the three new rows, in A, B, C order, so index 0 below is
        // A's delete button.
        await site.Post(new() { [site.Field("txtSearchTitle")] = "Do usunięcia" }, button: site.Field("btnSearch"));

        await site.Post(button: site.Fields("imgbtnDelete")[0] + ".x");
        Assert.Equal(new[] { "Do usunięcia B", "Do usunięcia C" }, site.Column(Title));
        Assert.Contains("Artykuł został usunięty.", site.Text);

        // The header checkbox checks every row; deleting the checked rows removes both.
        await site.Post(new() { [site.Field("cbAllSelect")] = "on" }, target: site.Field("cbAllSelect"));
        Assert.Equal(2, site.Page.QuerySelectorAll("input[name$=cbSelect][checked]").Length);
        await site.Post(button: site.Field("imgbtnDeleteChecked") + ".x");
        Assert.Empty(site.Column(Title));
        Assert.Contains("Zaznaczone artykuły zostały usunięte.", site.Text);
        // The single-delete message from the previous post must not stay beside the bulk message.
        Assert.DoesNotContain("Artykuł został usunięty.", site.Text);
    }

    [Fact]
    public async Task ListButtons_LeadToTheArticlePages_AndCancelToTheAdminMainPage()
    {
        var site = await List();

        await site.Post(button: site.Fields("imgbtnEdit")[0] + ".x");
        Assert.Matches(@"^/Admin/AdminEditArticle\.aspx\?articleId=\d+$", site.Url.PathAndQuery);

        await site.Get("/Admin/AdminArticles.aspx");
        await site.Post(button: site.Field("imgbtnAddArticle") + ".x");
        Assert.Equal("/Admin/AdminEditArticle.aspx", site.Url.PathAndQuery);

        await site.Get("/Admin/AdminArticles.aspx");
        await site.Post(button: site.Field("imgbtnCancel") + ".x");
        Assert.Equal("/Admin/AdminMain.aspx", site.Url.AbsolutePath);
        Assert.NotNull(site.Page.QuerySelector("a[href='AdminArticles.aspx']"));
        Assert.NotNull(site.Page.QuerySelector("a[href='AdminArticleCategories.aspx']"));
    }

    [Fact]
    public async Task AddingAnArticle_OpensItsPage_AndEditingItKeepsTheChange()
    {
        var site = await Site.SignedIn();
        // Status "1" and the 2030 date are what make it the published, newest Kontakt article for
        // the home page check at the end.
        var id = await Add(site, "Nowy artykuł kontaktowy", status: "1", date: "2030-01-01 10:00");
        Assert.Equal("/Admin/AdminEditArticle.aspx?articleId=" + id, site.Url.PathAndQuery);
        Assert.Contains("Artykuł został dodany.", site.Text);

        // Only the title is given; the other fields post the values the page shows after the add.
        await site.Post(new() { [site.Field("txtTitle")] = "Zmieniony artykuł kontaktowy" }, button: site.Field("imgbtnSave") + ".x");
        Assert.Contains("Artykuł został zaktualizowany.", site.Text);
        await site.Get("/Admin/AdminEditArticle.aspx?articleId=" + id);
        Assert.Equal("Zmieniony artykuł kontaktowy", site.Value("txtTitle"));
        Assert.Equal("2030-01-01 10:00", site.Value("txtRegisterDate"));
        // The editor's text must come back exactly as the HTML that was posted, with no leading
        // whitespace and no double encoding.
        Assert.Equal("<p>Treść <b>Nowy artykuł kontaktowy</b></p>", site.TextArea("ckeText"));

        await site.Post(button: site.Field("imgbtnSaveExit") + ".x");
        Assert.Equal("/Admin/AdminArticles.aspx", site.Url.AbsolutePath);
        Assert.Contains("Artykuł został zapisany.", site.Text);
        Assert.Contains("Zmieniony artykuł kontaktowy", site.Column(Title));

        // Active, published and newest in Kontakt, the third menu item: the home page shows it.
        var home = new Site();
        await home.Get("/");
        // The Menu postback argument counts items from zero, so "2" is the third.
        await home.Post(target: home.Target("MenuTop"), argument: "2");
        Assert.Equal("Zmieniony artykuł kontaktowy", home.Page.QuerySelector("[id$=lblArticleTitle]").TextContent);
    }

    [Fact]
    public async Task AnEmptyRegisterDate_ShowsTheError_SavesNothing_AndThePageKeepsWorking()
    {
        var site = await Site.SignedIn();
        await site.Get("/Admin/AdminEditArticle.aspx");
        var form = Form(site, "Kontakt", "Bez daty", "");

        await site.Post(form, button: site.Field("imgbtnSave") + ".x");
        Assert.Equal("/Admin/AdminEditArticle.aspx", site.Url.PathAndQuery);
        // The date parser's exception message is what divError shows.
        Assert.Contains("String was not recognized as a valid DateTime.", site.Page.QuerySelector("[id$=divError]").TextContent);
        Assert.DoesNotContain("Artykuł został dodany.", site.Text);

        // The error text left in session neither breaks the articles list nor shows the saved message there.
        await site.Get("/Admin/AdminArticles.aspx");
        Assert.DoesNotContain("Artykuł został zapisany.", site.Text);

        // The add page is loaded again so that the post answers a fresh form rather than the
        // failed one.
        await site.Get("/Admin/AdminEditArticle.aspx");
        form[site.Field("txtRegisterDate")] = "2020-02-02 10:00";
        await site.Post(form, button: site.Field("imgbtnSave") + ".x");
        Assert.Contains("Artykuł został dodany.", site.Text);
        await site.Get("/Admin/AdminArticles.aspx");
        await site.Post(new() { [site.Field("txtSearchTitle")] = "Bez daty" }, button: site.Field("btnSearch"));
        // A single row proves that the failed save stored nothing.
        Assert.Single(site.Column(Title));
    }
}
