/*
 * Exercises the admin category pages, where children are listed right after their parent and each
 * row is numbered among its siblings. That order also drives the home page's top menu. Rows joins
 * each name to its number and shows the indentation's non-breaking spaces as underscores, so
 * "Aplikacje webowe __1" is the first child of the row above it. Tests find a row's buttons by the
 * category name in its name cell, and they add their own categories to delete or move.
 */
namespace Portfolio.Tests;

/// <summary>The categories list (AdminArticleCategories.aspx) and the category page (AdminEditArticleCategory.aspx).</summary>
public class CategoryTests
{
    /// <summary>
    /// Cell indexes: 1 holds the name, 3 the parent's name and 5 the status text.
    /// </summary>
    private const int Name = 1, Parent = 3, Status = 5;

    /// <summary>Adds a category through the category page and returns its id; the parent is given by its name.</summary>
    private static async Task<string> Add(Site site, string name, string parent = null, string status = "0")
    {
        // The new-category page lists the possible parents; the option text must match exactly,
        // and the empty value makes a top-level category.
        await site.Get("/Admin/AdminEditArticleCategory.aspx");
        await site.Post(new()
        {
            [site.Field("ddlCategories")] = parent == null ? "" : site.Page.QuerySelectorAll("option").First(o => o.TextContent == parent).GetAttribute("value"),
            [site.Field("ddlStatus")] = status,
            [site.Field("cbActiveFlag")] = "on",
            [site.Field("txtTitle")] = name,
            [site.Field("ckeText")] = "<p>Opis</p>"
        }, button: site.Field("imgbtnSave") + ".x");
        // The id is read from the query the save redirects to; it is null if the save failed.
        return System.Web.HttpUtility.ParseQueryString(site.Url.Query)["articleCategoryId"];
    }

    private static async Task<Site> List(Site site = null)
    {
        // Reuses a given session, so categories it just added are listed; otherwise it signs in
        // anew.
        site ??= await Site.SignedIn();
        await site.Get("/Admin/AdminArticleCategories.aspx");
        return site;
    }

    /// <summary>The name of each row with its sequence number.</summary>
    private static string[] Rows(Site site) =>
        site.Column(Name).Zip(site.Page.QuerySelectorAll("[id*=_lblSeqCategory]"), (n, l) => n + " " + l.InnerHtml.Replace("&nbsp;", "_")).ToArray();

    /// <summary>
    /// Returns the full form name of the input in the row whose name cell equals the category, e.g.
    /// null for the first row's up arrow; it throws if no row has that name.
    /// </summary>
    private static string Button(Site site, string category, string button) =>
        site.Page.QuerySelectorAll("table[id$=gvListCategories] tr").First(r => r.Children[Name].TextContent == category)
            .QuerySelector($"input[name$={button}]")?.GetAttribute("name");

    private static async Task<string[]> Menu()
    {
        var home = new Site();
        await home.Get("/");
        // A fresh anonymous session reads the top-level menu links in their order.
        return home.Page.QuerySelectorAll("[id$=MenuTop] a.level1").Select(a => a.TextContent).ToArray();
    }

    [Fact]
    public async Task CategoriesList_ShowsTheTree_WithStatusTexts_RedTopLevelArrows_AndArrowsOnlyWhereAMoveIsPossible()
    {
        var site = await List();

        Assert.Equal(new[] { "O mnie 1", "Projekty 2", "Aplikacje webowe __1", "Kontakt 3" }, Rows(site).Take(4));
        Assert.Equal("Projekty", site.Column(Parent)[2]);
        Assert.All(site.Column(Status).Take(4), s => Assert.Equal("Opublikowany", s));
        // The first row has no up arrow, and the down arrow of a top-level row uses the red image;
        // the lone child has no arrows because it has nothing to swap with.
        Assert.Null(Button(site, "O mnie", "imgbtnUp"));
        Assert.EndsWith("down_red.png", site.Page.QuerySelector($"[name='{Button(site, "O mnie", "imgbtnDown")}']").GetAttribute("src"));
        Assert.Null(Button(site, "Aplikacje webowe", "imgbtnUp"));
        Assert.Null(Button(site, "Aplikacje webowe", "imgbtnDown"));
    }

    [Fact]
    public async Task UpAndDown_SwapACategoryWithItsNeighbour_AndTheHomeMenuFollows()
    {
        var site = await List();

        // Kontakt moves up past Projekty, and Projekty's child moves with it; the home menu shows
        // the new order at once.
        await site.Post(button: Button(site, "Kontakt", "imgbtnUp") + ".x");
        Assert.Equal(new[] { "O mnie 1", "Kontakt 2", "Projekty 3", "Aplikacje webowe __1" }, Rows(site).Take(4));
        Assert.Equal(new[] { "O mnie", "Kontakt", "Projekty" }, (await Menu()).Take(3));

        // Down restores the first order, which the sub-category test expects when it looks for
        // "Kontakt 3".
        await site.Post(button: Button(site, "Kontakt", "imgbtnDown") + ".x");
        Assert.Equal(new[] { "O mnie 1", "Projekty 2", "Aplikacje webowe __1", "Kontakt 3" }, Rows(site).Take(4));
        Assert.Equal(new[] { "O mnie", "Projekty", "Kontakt" }, (await Menu()).Take(3));
    }

    [Fact]
    public async Task Delete_RemovesAnEmptyCategoryAndClosesTheGap_AndRefusesOneWithArticles()
    {
        var site = await Site.SignedIn();
        await Add(site, "Pusta X");
        await Add(site, "Pusta Y");
        await Add(site, "Pusta Z");
        await List(site);

        // Checked rows are deleted one by one: the empty one goes, the one with articles stays.
        await site.Post(new() { [Button(site, "Projekty", "cbSelect")] = "on", [Button(site, "Pusta X", "cbSelect")] = "on" },
            button: site.Field("imgbtnDeleteChecked") + ".x");
        // Projekty has articles, so its delete is refused with a message naming it, while Pusta X,
        // checked with it, is still deleted.
        Assert.Contains("Nie można usunąć kategorii \"Projekty\"", site.Text);
        Assert.Contains("Projekty", site.Column(Name));
        Assert.DoesNotContain("Pusta X", site.Column(Name));

        await site.Post(button: Button(site, "Pusta Y", "imgbtnDelete") + ".x");
        Assert.Contains("Kategoria została usunięta.", site.Text);
        // Top-level rows are those with no underscores, and the number after the last space is
        // kept; they must read 1, 2, 3… with no gap, e.g. four rows give "1","2","3","4".
        var topLevel = Rows(site).Where(r => !r.Contains('_')).Select(r => r[(r.LastIndexOf(' ') + 1)..]).ToArray();
        Assert.Equal(Enumerable.Range(1, topLevel.Length).Select(i => i.ToString()), topLevel);
    }

    [Fact]
    public async Task Filters_AndSorting_NarrowAndOrderTheList()
    {
        var site = await List();

        // Value 2, the category whose page shows sub-categories, filters the list down to its
        // child.
        await site.Post(new() { [site.Field("ddlCategories")] = "2" }, target: site.Field("ddlCategories"));
        Assert.Equal(new[] { "Aplikacje webowe" }, site.Column(Name));

        // "kont" matches "Kontakt" despite the capital letter, so the search ignores case.
        await site.Post(new() { [site.Field("ddlCategories")] = "", [site.Field("txtSearchTitle")] = "kont" }, button: site.Field("btnSearch"));
        Assert.Equal(new[] { "Kontakt" }, site.Column(Name));

        // The search box is cleared in the same post that sorts, so the whole list is sorted.
        await site.Post(new() { [site.Field("txtSearchTitle")] = "" }, target: site.Target("gvListCategories"), argument: "Sort$Name");
        Assert.Equal(site.Column(Name).Order(StringComparer.CurrentCulture), site.Column(Name));
        Assert.Contains("Nazwa ▲", site.Text);
    }

    [Fact]
    public async Task AddingATopLevelCategory_OpensItsPage_PutsItLast_AndInTheMenuWhenPublished()
    {
        var site = await Site.SignedIn();
        var id = await Add(site, "Galeria", status: "1");

        Assert.Equal("/Admin/AdminEditArticleCategory.aspx?articleCategoryId=" + id, site.Url.PathAndQuery);
        Assert.Contains("Kategoria została dodana.", site.Text);
        await List(site);
        var topLevel = Rows(site).Where(r => !r.Contains('_')).ToArray();
        // The new category takes the next number among the top-level rows and is also last in the
        // menu, which it appears in because status "1" published it.
        Assert.Equal("Galeria " + topLevel.Length, topLevel.Last());
        Assert.Equal("Galeria", (await Menu()).Last());
    }

    [Fact]
    public async Task SubCategory_IsNumberedAfterItsSiblings_AndANewParentPutsItLastThere()
    {
        var site = await Site.SignedIn();
        var first = await Add(site, "Pod A", "Kontakt");
        await Add(site, "Pod B", "Kontakt");
        await List(site);
        Assert.Equal(new[] { "Kontakt 3", "Pod A __1", "Pod B __2" }, Rows(site).SkipWhile(r => r != "Kontakt 3").Take(3));

        await site.Get("/Admin/AdminEditArticleCategory.aspx?articleCategoryId=" + first);
        // Moving Pod A under category 1 makes it O mnie's first child, and Pod B is renumbered to
        // 1 under Kontakt.
        await site.Post(new() { [site.Field("ddlCategories")] = "1" }, button: site.Field("imgbtnSaveExit") + ".x");
        Assert.Equal("/Admin/AdminArticleCategories.aspx", site.Url.AbsolutePath);
        Assert.Contains("Kategoria została zapisana.", site.Text);
        Assert.Equal(new[] { "O mnie 1", "Pod A __1" }, Rows(site).Take(2));
        Assert.Equal(new[] { "Kontakt 3", "Pod B __1" }, Rows(site).SkipWhile(r => r != "Kontakt 3").Take(2));
    }

    [Fact]
    public async Task AFailedSave_ShowsOnlyItsError_AndALaterSaveAndExitStillLeadsBack()
    {
        var site = await Site.SignedIn();
        await Add(site, "Usunięta obok");
        var other = await List();
        // The second session deletes the category while the first still shows its page.
        await other.Post(button: Button(other, "Usunięta obok", "imgbtnDelete") + ".x");

        // The category is gone, so the save fails; the "added" message of the page before must not stay beside the error.
        await site.Post(button: site.Field("imgbtnSaveExit") + ".x");
        Assert.Equal("/Admin/AdminEditArticleCategory.aspx", site.Url.AbsolutePath);
        Assert.NotNull(site.Page.QuerySelector("[id$=divError] li"));
        Assert.DoesNotContain("Kategoria została", site.Text);

        // Category 1 still exists, so after the failure the same session can save it and exit.
        await site.Get("/Admin/AdminEditArticleCategory.aspx?articleCategoryId=1");
        await site.Post(button: site.Field("imgbtnSaveExit") + ".x");
        Assert.Equal("/Admin/AdminArticleCategories.aspx", site.Url.AbsolutePath);
        Assert.Contains("Kategoria została zapisana.", site.Text);
    }

    [Fact]
    public async Task EditingKeepsTheName_TheParentListIsHiddenWhenThereAreSubCategories_AndTheButtonsLeadBack()
    {
        var site = await Site.SignedIn();
        var id = await Add(site, "Stara nazwa");
        // This post answers the page that the add redirected to, so it updates the new category.
        await site.Post(new() { [site.Field("txtTitle")] = "Nowa nazwa" }, button: site.Field("imgbtnSave") + ".x");
        await site.Get("/Admin/AdminEditArticleCategory.aspx?articleCategoryId=" + id);
        Assert.Equal("Nowa nazwa", site.Value("txtTitle"));
        Assert.Equal("<p>Opis</p>", site.TextArea("ckeText"));
        Assert.NotNull(site.Page.QuerySelector("select[name$=ddlCategories]"));

        // Category 2 has sub-categories, so its page has no parent drop-down.
        await site.Get("/Admin/AdminEditArticleCategory.aspx?articleCategoryId=2");
        Assert.Null(site.Page.QuerySelector("select[name$=ddlCategories]"));
        await site.Post(button: site.Field("imgbtnCancel") + ".x");
        Assert.Equal("/Admin/AdminArticleCategories.aspx", site.Url.AbsolutePath);

        // Cancel led back to the list, where the renamed row's edit button opens that category's
        // page.
        await site.Post(button: Button(site, "Nowa nazwa", "imgbtnEdit") + ".x");
        Assert.Equal("/Admin/AdminEditArticleCategory.aspx?articleCategoryId=" + id, site.Url.PathAndQuery);
        await List(site);
        await site.Post(button: site.Field("imgbtnAddCategory") + ".x");
        Assert.Equal("/Admin/AdminEditArticleCategory.aspx", site.Url.PathAndQuery);
        await List(site);
        await site.Post(button: site.Field("imgbtnCancel") + ".x");
        // Cancel on the categories list goes to the admin main page.
        Assert.Equal("/Admin/AdminMain.aspx", site.Url.AbsolutePath);
    }
}
